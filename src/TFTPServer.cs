/*
 * Runs a small TFTP server. Start binds one UDP socket from the first configuration entry and
 * starts a background listener thread. The listener hands each read or write request to its own
 * background thread, which uses a new OS-chosen port. Transfer maps the requested name under the
 * root folder, then SendFile or ReceiveFile moves 512-byte blocks in lock step through Exchange.
 * The static server field is the only shared state: Stop clears it and closes the socket, which
 * ends the listener. Errors are written to the program log and never thrown to callers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using ZMM100UPTOOL.classes;

namespace ZMM100UPTOOL
{
    [ServiceContract]
    public interface ITFTPServiceContract
    {
        [OperationContract]
        List<TFTPLogEntry> GetLogEntries();
    }

    public enum TFTPLogState
    {
        Started,
        Transferring,
        Stopped,
        Completed,
        Error
    }

    /// <summary>
    /// TFTP服务（RFC 1350 读写请求，512字节块，不支持选项），每个传输使用独立的UDP端口和线程
    /// </summary>
    public static class TFTPServer
    {
        /// <summary>
        /// Opcode values sit in the second byte of each packet. The first byte is always zero
        /// because opcodes are 16-bit big-endian.
        /// </summary>
        private const int OpRead = 1, OpWrite = 2, OpData = 3, OpAck = 4, OpError = 5;

        /// <summary>
        /// Current listening socket. Listener threads compare their own socket against it to learn
        /// whether they are still the active one.
        /// </summary>
        private static UdpClient server;

        public static void Start(TFTPServerConfigurationList cfg)
        {
            // Stopping first means a restart replaces the old socket instead of leaving two
            // listeners. A bad address or a busy port is logged and leaves the server stopped.
            Stop();
            try
            {
                string root = cfg[0].RootPath;
                Directory.CreateDirectory(root);
                IPAddress ip = IPAddress.Parse(cfg[0].EndPoint.Address);
                UdpClient udp = new UdpClient(new IPEndPoint(ip, cfg[0].EndPoint.Port));
                server = udp;
                // The thread receives its own socket, so a later Start that reassigns server makes
                // this loop's check fail and end the thread.
                Thread t = new Thread(() => Listen(udp, ip, root));
                t.IsBackground = true;
                t.Start();
            }
            catch (Exception ex)
            {
                SaveLog.WriteLog2File(Program.GetLogPath(), "TFTPServer.Start()>>>" + ex.ToString());
            }
        }

        public static void Stop()
        {
            UdpClient udp = server;
            // The field is cleared before Close, so the Receive that Close interrupts in Listen
            // sees a changed field and its exception is not logged.
            server = null;
            if (udp != null) udp.Close();
        }

        private static void Listen(UdpClient udp, IPAddress ip, string root)
        {
            while (server == udp)
            {
                try
                {
                    IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    byte[] req = udp.Receive(ref remote);
                    // Requests shorter than four bytes, or with any other opcode, are dropped
                    // without an error packet.
                    if (req.Length < 4 || req[0] != 0 || (req[1] != OpRead && req[1] != OpWrite)) continue;
                    // The name runs up to the first zero byte. The mode string after it is not
                    // read, so all transfers are handled as raw bytes.
                    string name = Encoding.UTF8.GetString(req, 2, req.Length - 2).Split('\0')[0];
                    bool read = req[1] == OpRead;
                    Thread t = new Thread(() => Transfer(ip, remote, root, name, read));
                    t.IsBackground = true;
                    t.Start();
                }
                catch (Exception ex)
                {
                    if (server == udp && !(ex is ThreadAbortException))
                        SaveLog.WriteLog2File(Program.GetLogPath(), "TFTPServer.Listen()>>>" + ex.ToString());
                }
            }
        }

        private static void Transfer(IPAddress ip, IPEndPoint remote, string root, string name, bool read)
        {
            // Backslashes and leading slashes are normalized, so "\fw\a.bin" and "/fw/a.bin" both
            // map to root\fw\a.bin. GetFullPath resolves any ".." segments before the root check
            // below.
            string path = Path.GetFullPath(Path.Combine(root, name.Replace('\\', '/').TrimStart('/').Replace('/', Path.DirectorySeparatorChar)));
            try
            {
                using (UdpClient udp = new UdpClient(new IPEndPoint(ip, 0)))
                {
                    udp.Client.ReceiveTimeout = 3000;
                    // Connecting restricts this socket to the requesting client and lets Send omit
                    // the address.
                    udp.Connect(remote);
                    //名字须留在根目录内
                    if (!path.StartsWith(Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                        SendError(udp, 2, "Access violation");
                    else if (read)
                        SendFile(udp, path);
                    else
                        ReceiveFile(udp, path);
                }
            }
            catch (Exception ex)
            {
                SaveLog.WriteLog2File(Program.GetLogPath(), "TFTPServer.Transfer(" + name + ")>>>" + ex.ToString());
            }
        }

        /// <summary>
        /// Block n is sent only after ACK n-1 arrives, and the loop ends after a block shorter than
        /// 512 bytes. A 1024-byte file therefore sends two full blocks and then an empty block 3.
        /// </summary>
        private static void SendFile(UdpClient udp, string path)
        {
            if (!File.Exists(path))
            {
                SendError(udp, 1, "File not found");
                return;
            }
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] data = new byte[516];
                data[1] = OpData;
                int block = 0, len;
                do
                {
                    // Block numbers wrap from 65535 to 0, so files over about 32 MB continue with
                    // repeated numbers.
                    block = (block + 1) & 0xFFFF;
                    len = fs.Read(data, 4, 512);
                    data[2] = (byte)(block >> 8);
                    data[3] = (byte)block;
                    if (Exchange(udp, data, len + 4, OpAck, block) == null)
                        throw new IOException("no ACK for block " + block);
                } while (len == 512);
            }
        }

        private static void ReceiveFile(UdpClient udp, string path)
        {
            FileStream fs;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // FileMode.Create overwrites an existing file of the same name.
                fs = new FileStream(path, FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                SendError(udp, 2, "Access violation");
                throw;
            }
            byte[] ack = new byte[] { 0, OpAck, 0, 0 };
            int block = 0;
            while (true)
            {
                // Sends the current ACK (block 0 at first) and waits for the next DATA number. A
                // repeated older block is ignored, and the ACK is resent on the next timeout.
                byte[] data = Exchange(udp, ack, 4, OpData, (block + 1) & 0xFFFF);
                if (data == null)
                {
                    fs.Close();
                    // A partial upload is deleted so no truncated file stays under the root.
                    File.Delete(path);
                    throw new IOException("no DATA for block " + (block + 1));
                }
                block = (block + 1) & 0xFFFF;
                fs.Write(data, 4, data.Length - 4);
                ack[2] = (byte)(block >> 8);
                ack[3] = (byte)block;
                // A DATA packet under 516 bytes (4-byte header plus 512) ends the transfer. Its
                // ACK is sent once, without waiting for a reply.
                if (data.Length < 516)
                {
                    fs.Close();
                    udp.Send(ack, 4);
                    return;
                }
            }
        }

        /// <summary>
        /// 发送一个包并等待对方的应答包（操作码op，块号block），超时重发；对方报错或多次超时返回null
        /// </summary>
        private static byte[] Exchange(UdpClient udp, byte[] packet, int length, int op, int block)
        {
            IPEndPoint from = null;
            // There are at most five sends, each followed by a wait that ends on a match or on the
            // 3-second receive timeout. A silent peer therefore costs about 15 seconds.
            for (int retry = 0; retry < 5; retry++)
            {
                udp.Send(packet, length);
                try
                {
                    while (true)
                    {
                        byte[] r = udp.Receive(ref from);
                        if (r.Length >= 2 && r[1] == OpError) return null;
                        // Packets with another opcode or block number are dropped without a
                        // resend, for example a duplicate ACK 4 while waiting for ACK 5.
                        if (r.Length >= 4 && r[1] == op && ((r[2] << 8) | r[3]) == block) return r;
                    }
                }
                catch (SocketException)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// The packet is 00 05, then a two-byte code with only its low byte set, then the ASCII
        /// text. The final zero comes from the array being one byte longer than 4 + text.
        /// </summary>
        private static void SendError(UdpClient udp, int code, string msg)
        {
            byte[] text = Encoding.ASCII.GetBytes(msg);
            byte[] p = new byte[text.Length + 5];
            p[1] = OpError;
            p[3] = (byte)code;
            Array.Copy(text, 0, p, 4, text.Length);
            udp.Send(p, p.Length);
        }
    }
}
