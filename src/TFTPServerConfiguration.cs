/*
 * Reads and writes the TFTP settings as a plain key=value text file and always yields a one-entry
 * list, whose first item the server uses. Read starts from defaults, applies known keys
 * case-insensitively, fills in the port and root folder when missing, and creates that folder.
 * Write stores the first entry's three values back in the same format.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZMM100UPTOOL
{
    public class TFTPServerEndPoint
    {
        public string Address = "10.77.0.1";

        /// <summary>
        /// This is the standard TFTP port. Read also restores it when the file's value is zero or
        /// negative.
        /// </summary>
        public int Port = 69;
    }

    public class TFTPServerConfiguration
    {
        public string RootPath = "";

        public TFTPServerEndPoint EndPoint = new TFTPServerEndPoint();
    }

    /// <summary>
    /// TFTP服务配置，文件格式：每行一个 Address=, Port=, RootPath=（RootPath为空时为程序目录下的TFTPRoot）
    /// </summary>
    public class TFTPServerConfigurationList : List<TFTPServerConfiguration>
    {
        public static TFTPServerConfigurationList Read(string path)
        {
            TFTPServerConfiguration cfg = new TFTPServerConfiguration();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    // Lines without '=' are skipped. Only the first '=' splits, so a value may
                    // contain more of them. Unknown keys are ignored, and a repeated key keeps its
                    // last value.
                    int i = line.IndexOf('=');
                    if (i < 0) continue;
                    string key = line.Substring(0, i).Trim();
                    string value = line.Substring(i + 1).Trim();
                    if (key.Equals("Address", StringComparison.OrdinalIgnoreCase) && value != "")
                        cfg.EndPoint.Address = value;
                    else if (key.Equals("Port", StringComparison.OrdinalIgnoreCase))
                        int.TryParse(value, out cfg.EndPoint.Port);
                    else if (key.Equals("RootPath", StringComparison.OrdinalIgnoreCase))
                        cfg.RootPath = value;
                }
            }
            // TryParse writes 0 for a non-numeric value such as "Port=abc", which this line turns
            // back into 69.
            if (cfg.EndPoint.Port <= 0) cfg.EndPoint.Port = 69;
            if (cfg.RootPath == "")
                cfg.RootPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TFTPRoot");
            Directory.CreateDirectory(cfg.RootPath);
            TFTPServerConfigurationList list = new TFTPServerConfigurationList();
            list.Add(cfg);
            return list;
        }

        public void Write(string path)
        {
            // Only the first entry is written, using the same keys Read accepts.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, new string[] {
                "Address=" + this[0].EndPoint.Address,
                "Port=" + this[0].EndPoint.Port,
                "RootPath=" + this[0].RootPath });
        }
    }
}
