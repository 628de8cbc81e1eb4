/*
 * Implements a minimal Telnet client over a TcpClient. Connect opens the socket within a time
 * limit, and Send writes one CRLF-terminated line. WaitFor and WaitForEx keep calling Read until
 * expected text appears, a failure text appears or the deadline passes. Read strips Telnet command
 * bytes and answers option requests, keeping its parser position and UTF-8 decoder in fields so
 * sequences split across reads are handled. TelnetSendCmdEx chains Send and WaitForEx over a table
 * of command rows. Connect must succeed first, since the other calls use the stream it opens.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using ZMM100UPTOOL.classes;

namespace ZMM100UPTOOL
{
    /// <summary>
    /// Telnet客户端：连接设备的telnetd，应答选项协商，发送命令行并等待指定文字
    /// </summary>
    public class Telnet
    {
        /// <summary>
        /// Telnet command bytes. WILL, WONT, DO and DONT are the four highest values, which lets
        /// Read test them with a single &gt;= WILL comparison.
        /// </summary>
        private const byte IAC = 255, DONT = 254, DO = 253, WONT = 252, WILL = 251, SB = 250, SE = 240;
        private const byte ECHO = 1, SGA = 3;

        private string address;
        private int port;
        private int timeOut;
        private TcpClient client;
        private NetworkStream stream;
        /// <summary>
        /// A stateful decoder that holds an incomplete UTF-8 sequence until the next read completes
        /// it.
        /// </summary>
        private Decoder decoder = Encoding.UTF8.GetDecoder();
        /// <summary>
        /// Parser state. 0 means plain data, 1 means after IAC, 2 means awaiting an option byte, 3
        /// means inside subnegotiation and 4 means IAC seen inside subnegotiation.
        /// </summary>
        private int iacState = 0;
        private byte iacCmd = 0;

        /// <summary>最后一次等待收到的内容</summary>
        public string WorkingDataT = "";

        /// <param name="timeOut">默认等待秒数</param>
        public Telnet(string ip, int port, int timeOut)
        {
            this.address = ip;
            this.port = port;
            // A non-positive timeout falls back to 10 seconds.
            this.timeOut = timeOut > 0 ? timeOut : 10;
        }

        public bool Connect()
        {
            try
            {
                client = new TcpClient();
                IAsyncResult ar = client.BeginConnect(address, port, null, null);
                // The wait is in milliseconds, so a 10 s timeout waits 10000 ms. On expiry the
                // half-open client is closed.
                if (!ar.AsyncWaitHandle.WaitOne(timeOut * 1000))
                {
                    client.Close();
                    return false;
                }
                client.EndConnect(ar);
                stream = client.GetStream();
                return true;
            }
            catch (Exception ex)
            {
                SaveLog.WriteLog2File(Program.GetLogPath(), "Telnet.Connect()>>>" + ex.Message);
                Close();
                return false;
            }
        }

        public bool isConnect()
        {
            try
            {
                if (client == null || !client.Connected) return false;
                Socket s = client.Client;
                // A socket that reports readable with zero bytes available has been closed by the
                // peer.
                return !(s.Poll(0, SelectMode.SelectRead) && s.Available == 0);
            }
            catch
            {
                return false;
            }
        }

        public void Close()
        {
            try
            {
                if (client != null) client.Close();
            }
            catch { }
        }

        /// <summary>发送一行（先丢弃尚未读取的输出）</summary>
        public void Send(string cmd)
        {
            try
            {
                StringBuilder old = new StringBuilder();
                // Drains leftover output so the next WaitFor matches only this command's response.
                while (stream.DataAvailable && Read(old)) { }
                byte[] data = Encoding.UTF8.GetBytes(cmd + "\r\n");
                stream.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                SaveLog.WriteLog2File(Program.GetLogPath(), "Telnet.Send()>>>" + ex.Message);
            }
        }

        public int WaitFor(string ok)
        {
            return WaitFor(ok, 0);
        }

        /// <returns>0：出现指定文字；2：超时或断开</returns>
        public int WaitFor(string ok, int seconds)
        {
            return WaitForEx(ok, null, seconds);
        }

        /// <returns>0：出现ok；1：出现fail；2：超时或断开</returns>
        public int WaitForEx(string ok, string fail, int seconds)
        {
            // Any seconds value of 0 or less uses the instance timeout.
            DateTime end = DateTime.Now.AddSeconds(seconds > 0 ? seconds : timeOut);
            StringBuilder got = new StringBuilder();
            while (true)
            {
                string data = got.ToString();
                WorkingDataT = data;
                // The failure text is checked before the success text, so output containing both
                // returns 1. Matching runs over all text gathered so far, so a match split across
                // reads is still found.
                if (!string.IsNullOrEmpty(fail) && data.Contains(fail)) return 1;
                if (data.Contains(ok)) return 0;
                // Read returns true with no data after a 0.1 s idle poll, so the loop ends only on
                // a match, the deadline or a closed connection.
                if (DateTime.Now > end || !Read(got)) return 2;
            }
        }

        /// <summary>
        /// 执行命令表，每行：命令，成功文字，失败文字，失败信息，等待秒数，进度文字
        /// </summary>
        /// <returns>"0"全部成功，否则为失败行的信息</returns>
        public string TelnetSendCmdEx(string[][] cmds)
        {
            foreach (string[] cmd in cmds)
            {
                // Each row needs at least six elements. An empty sixth entry leaves the wait form
                // caption unchanged.
                if (!string.IsNullOrEmpty(cmd[5]))
                {
                    WaitFormService.SetWaitFormCaption(null, cmd[5]);
                }
                Send(cmd[0]);
                int seconds = 0;
                // An unparsable wait leaves seconds at 0, which means the default timeout.
                int.TryParse(cmd[4], out seconds);
                if (WaitForEx(cmd[1], cmd[2], seconds) != 0)
                {
                    SaveLog.WriteLog2File(Program.GetLogPath(), "TelnetSendCmdEx()>>>" + cmd[0] + " >>> " + WorkingDataT);
                    // The first failing row stops the table, and its failure message is returned.
                    // The received text is logged.
                    return cmd[3];
                }
            }
            return "0";
        }

        /// <summary>读入一次数据（最多等待0.1秒），处理选项协商；连接断开时返回false</summary>
        private bool Read(StringBuilder sb)
        {
            try
            {
                // 100000 microseconds is 0.1 s. No data is not treated as a disconnect.
                if (!client.Client.Poll(100000, SelectMode.SelectRead)) return true;
                byte[] buf = new byte[4096];
                int n = stream.Read(buf, 0, buf.Length);
                if (n <= 0) return false;
                List<byte> data = new List<byte>();
                List<byte> reply = new List<byte>();
                for (int i = 0; i < n; i++)
                {
                    byte b = buf[i];
                    switch (iacState)
                    {
                        case 0:
                            if (b == IAC) iacState = 1;
                            else if (b != 0) data.Add(b);
                            break;
                        case 1:
                            if (b == IAC) { data.Add(b); iacState = 0; }
                            else if (b >= WILL) { iacCmd = b; iacState = 2; }
                            else iacState = b == SB ? 3 : 0;
                            break;
                        case 2:
                            // Every DO is refused. For example, FF FD 01 gets the reply FF FC 01.
                            if (iacCmd == DO) reply.AddRange(new byte[] { IAC, WONT, b });
                            else if (iacCmd == WILL) reply.AddRange(new byte[] { IAC, (b == ECHO || b == SGA) ? DO : DONT, b });
                            iacState = 0;
                            break;
                        case 3:
                            if (b == IAC) iacState = 4;
                            break;
                        case 4:
                            // Only IAC SE ends the subnegotiation. Any other byte returns to
                            // skipping.
                            iacState = b == SE ? 0 : 3;
                            break;
                    }
                }
                if (reply.Count > 0) stream.Write(reply.ToArray(), 0, reply.Count);
                char[] chars = new char[data.Count];
                sb.Append(chars, 0, decoder.GetChars(data.ToArray(), 0, data.Count, chars, 0));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
