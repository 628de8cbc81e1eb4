/*
 * Pings a host up to count times with a one-second timeout each, returning the first successful
 * round-trip time in milliseconds, or -1.
 */
using System;
using System.Net.NetworkInformation;

namespace ZMM100UPTOOL.classes
{
    /// <summary>
    /// Ping
    /// </summary>
    public class pingHelper
    {
        /// <summary>
        /// 成功返回往返时间(毫秒),失败返回-1
        /// </summary>
        public static int ping(string ip, int count, out string info)
        {
            info = "";
            try
            {
                using (Ping p = new Ping())
                {
                    for (int i = 0; i < count; i++)
                    {
                        PingReply reply = p.Send(ip, 1000);
                        // Holds the last status, so after repeated failures info shows why the
                        // final attempt failed; a count of zero or less leaves it empty.
                        info = reply.Status.ToString();
                        if (reply.Status == IPStatus.Success) return (int)reply.RoundtripTime;
                    }
                }
            }
            catch (Exception ex)
            {
                info = ex.Message;
            }
            return -1;
        }
    }
}
