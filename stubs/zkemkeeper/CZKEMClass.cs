// Stand-in for ZKTeco's zkemkeeper COM SDK (CZKEMClass): the members the program calls, speaking the line
// protocol of the device stand-in's SDK service (stubs/device, port 4370): CONNECT, GET, SET, FIRMVER, CLEAR.
using System;
using System.IO;
using System.Net.Sockets;

namespace zkemkeeper
{
    public class CZKEMClass
    {
        private int commPassword;
        private int lastError;
        private TcpClient client;
        private StreamReader reader;
        private StreamWriter writer;

        public bool Connect_Net(string IPAdd, int Portl)
        {
            if (client != null)
            {
                client.Close();
            }
            try
            {
                client = new TcpClient();
                client.Connect(IPAdd, Portl);
                client.ReceiveTimeout = 10000;
                reader = new StreamReader(client.GetStream());
                writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
            }
            catch (Exception)
            {
                lastError = -307;
                return false;
            }
            return Ask("CONNECT " + commPassword) != null;
        }

        public bool SetCommPassword(int CommKey)
        {
            commPassword = CommKey;
            return true;
        }

        public bool GetSysOption(int dwMachineNumber, string Option, out string Value)
        {
            Value = Ask("GET " + Option);
            return Value != null;
        }

        public bool SetSysOption(int dwMachineNumber, string Option, string Value)
        {
            return Ask("SET " + Option + "=" + Value) != null;
        }

        public bool GetFirmwareVersion(int dwMachineNumber, ref string strVersion)
        {
            string version = Ask("FIRMVER");
            if (version == null)
            {
                return false;
            }
            strVersion = version;
            return true;
        }

        public void GetLastError(ref int dwErrorCode)
        {
            dwErrorCode = lastError;
        }

        public bool ClearKeeperData(int dwMachineNumber)
        {
            return Ask("CLEAR") != null;
        }

        // Sends one request line; returns the text after "OK" or null (lastError from "ERR <code>", -1 without a link).
        private string Ask(string line)
        {
            string answer = null;
            try
            {
                writer.WriteLine(line);
                answer = reader.ReadLine();
            }
            catch (Exception)
            {
            }
            if (answer == null)
            {
                lastError = -1;
                return null;
            }
            if (answer.StartsWith("ERR "))
            {
                lastError = int.Parse(answer.Substring(4));
                return null;
            }
            lastError = 1;
            return answer.Length > 3 ? answer.Substring(3) : "";
        }
    }
}
