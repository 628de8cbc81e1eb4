/*
 * Builds busybox shell command lines and runs them on the device over the telnet session in
 * Global.DeInfo. Files move with the device's tftp client to and from this program's TFTP server
 * at the first configured endpoint. Row packs a command with the Fail suffix, "#", "ZER", a
 * localized failure text, a timeout and a progress label. Run logs in first and hands all rows to
 * TelnetSendCmdEx. Archives are built with entries relative to /mnt.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ZMM100UPTOOL.classes;

namespace ZMM100UPTOOL
{
    /// <summary>
    /// 设备命令：经Global.DeInfo.TelNet在设备的busybox shell上执行，文件用设备的tftp与本程序的TFTP服务交换
    /// 返回"0"成功，"-1"未登录，其他为错误信息
    /// </summary>
    public static class LinuxCMD
    {
        //命令失败时输出ZER（回显的命令行里是Z""ER，不会误判）
        private const string Fail = " || echo Z\"\"ER";

        /// <summary>
        /// Supplies the host and port of the first TFTP entry as the trailing tftp arguments, for
        /// example " &lt;address&gt; 69"; TftpCFG must be loaded before any transfer command is
        /// built.
        /// </summary>
        private static string Host
        {
            get { return " " + Global.DeInfo.TftpCFG[0].EndPoint.Address + " " + Global.DeInfo.TftpCFG[0].EndPoint.Port; }
        }

        //设备文件local发送到TFTP根目录的remote
        private static string Put(string local, string remote)
        {
            // -p sends; -l names the device file and -r the name under the TFTP root.
            return "tftp -p -l " + local + " -r " + remote + Host;
        }

        //TFTP根目录的remote取到设备文件local（先收到/tmp，成功后再替换）
        private static string Get(string remote, string local)
        {
            // The folder part of local, trailing '/' included: "/mnt/a/b.dat" gives "/mnt/a/". A
            // name with no '/' gives an empty string, so mkdir targets ".".
            string dir = local.Substring(0, local.LastIndexOf('/') + 1);
            return "mkdir -p " + (dir.Length > 0 ? dir : ".") + " && tftp -g -r " + remote + " -l /tmp/zktftp" + Host + " && mv /tmp/zktftp " + local;
        }

        /// <summary>
        /// The Fail suffix fires when the chain before it fails, printing ZER, which is also the
        /// third element of the row.
        /// </summary>
        private static string[] Row(string cmd, string failKey, string seconds, string progress)
        {
            return new string[] { cmd + Fail, "#", "ZER", Language.LoadStrByName(failKey), seconds, progress };
        }

        private static string Run(params string[][] rows)
        {
            // "-1" means the login failed, and no command is sent in that case.
            if (!Global.TelnetLogin()) return "-1";
            return Global.DeInfo.TelNet.TelnetSendCmdEx(rows);
        }

        //设备路径相对/mnt
        private static string Rel(string path)
        {
            // "/mnt/mtdblock/data" gives "mtdblock/data"; other absolute paths just lose their
            // leading '/'.
            return path.StartsWith("/mnt/") ? path.Substring(5) : path.TrimStart('/');
        }

        /// <summary>固件类型：有/mnt/mtdblock/data为"1"(B_DDD)，否则"2"(AA-tea/ZC30H)</summary>
        public static string TelnetGetFirmType()
        {
            if (!Global.TelnetLogin()) return "-1";
            // The quotes split the marker in the echoed command, so only the real output contains
            // FT1 or FT2; a timeout or neither marker yields "-1".
            Global.DeInfo.TelNet.Send("[ -d /mnt/mtdblock/data ] && echo F\"\"T1 || echo F\"\"T2");
            if (Global.DeInfo.TelNet.WaitFor("#", 5) != 0) return "-1";
            string read = Global.DeInfo.TelNet.WorkingDataT;
            return read.Contains("FT1") ? "1" : read.Contains("FT2") ? "2" : "-1";
        }

        public static bool TelnetGetSystemMac(ref string mac)
        {
            if (!Global.TelnetLogin()) return false;
            Global.DeInfo.TelNet.Send("ifconfig eth0");
            if (Global.DeInfo.TelNet.WaitFor("#", 5) != 0) return false;
            // Takes the first HWaddr value, six colon-separated hex pairs, kept in the device's
            // own casing.
            Match m = Regex.Match(Global.DeInfo.TelNet.WorkingDataT, "HWaddr\\s+([0-9A-Fa-f]{2}(:[0-9A-Fa-f]{2}){5})");
            if (!m.Success) return false;
            mac = m.Groups[1].Value;
            return true;
        }

        /// <summary>设备列出/mnt/mtdblock（ls -Rp）到fileName，发送到TFTP根目录</summary>
        public static string TelnetGetDevDirectory(string fileName)
        {
            // The listing is written to /tmp, sent, then removed, each step only after the
            // previous one succeeded.
            return Run(Row("ls -Rp /mnt/mtdblock > /tmp/" + fileName + " && " + Put("/tmp/" + fileName, fileName) + " && rm /tmp/" + fileName,
                "TFTPFileFailed", Global.WaitSecond300, Language.LoadStrByName("FIleReceive")));
        }

        /// <summary>0：设备devDir/fileName发送到TFTP根目录的fileName；1：TFTP根目录的fileName放到设备devDir/fileName</summary>
        public static string TelnetUploadFile(string fileName, string devDir, int direction)
        {
            // devDir " /mnt/mtdblock/ " with "a.cfg" gives "/mnt/mtdblock/a.cfg"; direction 0
            // sends, and any other value fetches.
            string path = devDir.Trim().TrimEnd('/') + "/" + fileName;
            if (direction == 0)
                return Run(Row(Put(path, fileName), "TFTPFileFailed", Global.WaitSecond300, Language.LoadStrByName("FIleReceive")));
            return Run(Row(Get(fileName, path), "TFTPFileFailed", Global.WaitSecond300, Language.LoadStrByName("FileUpload")));
        }

        /// <summary>
        /// 逐个传送文件，失败的加入failed，返回"0"、"-1"或失败个数
        /// direction 0：设备文件 -> TFTP根目录，名字相对devDir（kind 4：相对/）
        /// direction 1：TFTP根目录的文件 -> devDir/名字去掉第一层目录（devDir为null：/mnt/名字）
        /// direction 2：TFTP根目录的文件 -> /名字
        /// </summary>
        public static string TelnetUploadFileEX(List<string> files, ref List<string> failed, string devDir, int kind, int direction)
        {
            // Logs in once up front; rows are then sent directly, without Run's per-call login.
            if (!Global.TelnetLogin()) return "-1";
            string dir = devDir == null ? null : devDir.Trim().TrimEnd('/');
            int count = 0;
            foreach (string file in files)
            {
                string cmd;
                // The remote name uses '/' and has no leading '/': "/mnt/mtdblock/a.dat" becomes
                // "mnt/mtdblock/a.dat".
                string name = file.Replace("\\", "/").TrimStart('/');
                if (direction == 0)
                {
                    // devDir "/mnt/mtdblock" with file "/mnt/mtdblock/data/a.dat" gives the name
                    // "data/a.dat"; kind 4, or a file outside devDir, keeps the full name minus
                    // its leading '/'.
                    if (kind != 4 && dir != null && file.StartsWith(dir + "/")) name = file.Substring(dir.Length + 1);
                    cmd = Put(file, name);
                }
                else
                {
                    // Any direction other than 0 and 2 swaps the first folder level for devDir:
                    // name "backup/data/a.dat" with devDir "/mnt/sd" gives "/mnt/sd/data/a.dat",
                    // and a bare "a.dat" gives "/mnt/sd/a.dat".
                    string path = direction == 2 ? "/" + name : dir == null ? "/mnt/" + name
                        : dir + (name.Contains("/") ? name.Substring(name.IndexOf('/')) : "/" + name);
                    cmd = Get(name, path);
                }
                string progress = Language.LoadStrByName(direction == 0 ? "FIleReceive" : "FileUpload") + " " + name;
                // Each file is its own row, so one failure does not stop the rest; only a dropped
                // connection aborts with "-1", and failed then holds the failures so far.
                if (!Global.DeInfo.TelNet.TelnetSendCmdEx(new string[][] { Row(cmd, "TFTPFileFailed", Global.WaitSecond300, progress) }).Equals("0"))
                {
                    failed.Add(file);
                    count++;
                    if (!Global.DeInfo.TelNet.isConnect()) return "-1";
                }
            }
            // A count of "0" means every file went through and matches the success code.
            return count.ToString();
        }

        /// <summary>设备列出devDir/folder（ls -Rp）到listFile，发送到TFTP根目录</summary>
        public static string TelnetBakUserDate(string listFile, string devDir, string folder)
        {
            // ';' after ls means a missing folder still sends an empty list, with its errors
            // discarded; only the send and the rm are chained.
            return Run(Row("ls -Rp " + devDir.TrimEnd('/') + "/" + folder + " > /tmp/" + listFile + " 2>/dev/null; " + Put("/tmp/" + listFile, listFile) + " && rm /tmp/" + listFile,
                "TFTPFileFailed", Global.WaitSecond300, Language.LoadStrByName("FIleReceive")));
        }

        /// <summary>
        /// backup：设备生成&lt;序列号&gt;_business（*.dat）或_config（options.cfg）：第一行"ZK format MAC 名字"，其后为tar.gz，
        /// 发送到TFTP根目录backup/，fileName返回文件名；restore：TFTP根目录的business.dat/config.dat解回/mnt/mtdblock
        /// </summary>
        public static string TelnetUserdataBak(string type, string kind, ref string fileName)
        {
            if (!Global.TelnetLogin()) return "-1";
            // For business, the archive holds the top folder entry without recursion plus every
            // *.dat file beneath it; any other kind stores only options.cfg.
            string files = kind.Equals("business") ? "--no-recursion . $(find . -name \"*.dat\")" : "options.cfg";
            if (type.Equals("backup"))
            {
                // The file prefix is the serial number, or the MAC without colons when the serial
                // is empty, so AA:BB:CC:DD:EE:FF gives AABBCCDDEEFF_business.
                string sn = string.IsNullOrEmpty(Global.DeInfo.DeviceNumber) ? Global.DeInfo.DeviceMAC.Replace(":", "") : Global.DeInfo.DeviceNumber;
                fileName = sn + "_" + kind;
                // A subshell writes the header line and then the tar.gz bytes into one /tmp file;
                // the second row sends it under backup/ and removes it.
                return Run(Row("cd /mnt/mtdblock && (echo \"ZK format " + Global.DeInfo.DeviceMAC + " " + fileName + "\"; tar -czf - " + files + ") > /tmp/" + fileName,
                        "CommandFailed", Global.WaitSecond300, ""),
                    Row(Put("/tmp/" + fileName, "backup/" + fileName) + " && rm /tmp/" + fileName, "TFTPFileFailed", Global.WaitSecond300, Language.LoadStrByName("FIleReceive")));
            }
            // Any type other than backup restores: the file is fetched to /tmp, then tail -n +2
            // drops the header line before tar unpacks the rest.
            string file = kind + ".dat";
            return Run(Row(Get(file, "/tmp/" + file), "TFTPFileFailed", Global.WaitSecond300, Language.LoadStrByName("FileUpload")),
                Row("tail -n +2 /tmp/" + file + " | tar -xzf - -C /mnt/mtdblock && rm /tmp/" + file, "UnpackFailure", Global.WaitSecond300, Language.LoadStrByName("FileUnzip")));
        }

        /// <summary>TFTP根目录的fileName（条目相对/mnt的tgz）解到设备/mnt</summary>
        public static string TelnetReUserDateOther(string fileName)
        {
            return Run(Row(Get(fileName, "/tmp/" + fileName), "TFTPFileFailed", Global.WaitSecond300, Language.LoadStrByName("FileUpload")),
                Row("tar -xzf /tmp/" + fileName + " -C /mnt && rm /tmp/" + fileName, "UnpackFailure", Global.WaitSecond300, Language.LoadStrByName("FileUnzip")));
        }

        //设备路径打成tar.gz的参数（条目相对/mnt）
        private static string TarArgs(string tgz, List<string> paths)
        {
            // Changes to /mnt first so each Rel path is a valid relative entry, so
            // "/mnt/mtdblock/a.cfg" is stored as "mtdblock/a.cfg".
            string args = "cd /mnt && tar -czf " + tgz;
            foreach (string path in paths)
            {
                args += " " + Rel(path);
            }
            return args;
        }

        /// <summary>设备上把paths打成/mnt/mtdblock/tgz（条目相对/mnt）</summary>
        public static string TelnetZCFFile(string tgz, List<string> paths)
        {
            return Run(Row(TarArgs("/mnt/mtdblock/" + tgz, paths), "CommandFailed", Global.WaitSecond300, ""));
        }

        /// <summary>设备上把paths打成tgz（条目相对/mnt），发送到TFTP根目录</summary>
        public static string TelnetBakDate(string tgz, List<string> paths)
        {
            return Run(Row(TarArgs("/tmp/" + tgz, paths), "CommandFailed", Global.WaitSecond300, ""),
                Row(Put("/tmp/" + tgz, tgz) + " && rm /tmp/" + tgz, "TFTPFileFailed", Global.WaitSecond300, Language.LoadStrByName("FIleReceive")));
        }

        public static string TelnetDeleteFile(string devDir, string fileName)
        {
            // rm -f succeeds even when the file is absent, so only other errors produce the
            // failure text; the shorter WaitSecond20 timeout applies.
            return Run(Row("rm -f " + devDir.TrimEnd('/') + "/" + fileName, "FileDeletionFailed", Global.WaitSecond20, ""));
        }

        public static string TelnetReboot()
        {
            if (!Global.TelnetLogin()) return "-1";
            // The wait result is ignored, so "0" only means the command was sent.
            Global.DeInfo.TelNet.Send("reboot");
            Global.DeInfo.TelNet.WaitFor("#", 3);
            return "0";
        }
    }
}
