/*
 * Decides at startup whether the program may run on this computer and builds the machine string
 * that decision uses. SystemValidate checks only five project ids, comparing GetMachineInfo's
 * result with a fixed set of accepted strings; every other id, and any exception, is accepted.
 * GetMachineInfo finds the local IPv4 address the OS would route outward from, asks SendARP for
 * that address's hardware address, and joins the computer name to 12 hex digits taken from it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Evnerix.Voice.Helper;

namespace Evnerix.Voice
{
    /// <summary>
    /// The functional configuration of the help class
    /// </summary>
    public class LinsenceHelper
    {
        /// <summary>
        /// Information verification
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public static bool SystemValidate(int projectId)
        {
            try
            {
                // Only these five ids lead to the machine check; the id list is repeated in the
                // next test, so both lists must change together.
                if ((projectId == 23 || projectId == 24 || projectId == 7013 || projectId == 15837 || projectId == 15841))
                {
                    string str = GetMachineInfo();
                    // GetMachineInfo returns null when it fails, and that case is accepted here
                    // too.
                    if (string.IsNullOrEmpty(str))
                    {
                        return true;
                    }
                    else if ((projectId == 23 || projectId == 24 || projectId == 7013 || projectId == 15837 || projectId == 15841) && (str == "null-61UJ8O64B779D33CG0EY" || str == "null-W82EM03OD45784ZY2G62" || str == "null-QC07R13OJG2882048E0Y" || str == "null-JU512808J7GCQ44Y2A12" || str == "null-EZS2P95ZK516740W4324" || str == "null-34GG94L148B151QY0OH2"))
                    {
                        // The comparison is exact and case-sensitive against the whole string.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (projectId == 0)
                {
                    return true;
                }
                else
                {
                    // Every id not in the list, 0 included, passes without a check.
                    return true;
                }
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Machine information
        /// </summary>
        /// <returns></returns>
        public static string GetMachineInfo()
        {
            try
            {
                string strIP = "127.0.0.1";
                string strMac = "00-00-00-00-00-00";
                string LocalIP = GetLocalIP();
                if (!String.IsNullOrEmpty(LocalIP))
                {
                    GetMacInfoByIP(LocalIP, out strMac, out strIP);
                }
                // For a computer named WS01 with no local address found, the result is
                // WS01-000000000000.
                return Environment.MachineName + "-" + strMac.Replace("-", "");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the local ip.
        /// </summary>
        /// <returns></returns>
        private static string GetLocalIP()
        {
            string str = null;
            // Connecting a UDP socket sends no packet; it only makes the OS choose the local
            // interface for that route. The socket is closed only on success. App:LocalIPProbeHost
            // in appsettings.json names the address to route to.
            System.Net.Sockets.UdpClient uc = new System.Net.Sockets.UdpClient(ConfigureHelper.GetAppSetting<string>("App:LocalIPProbeHost") ?? "114.114.114.114", 80);
            try
            {
                // Connecting the UDP client leaves LocalEndPoint holding the address of the chosen
                // interface; if reading it fails, null is returned.
                IPAddress ipadr = IPAddress.Parse(((IPEndPoint)uc.Client.LocalEndPoint).Address.ToString());
                str = ipadr.ToString();
                uc.Close();
            }
            catch
            {
            }
            return str;
        }

        /// <summary>
        /// Gets the mac info by ip.
        /// </summary>
        /// <param name="strIP">The str ip.</param>
        /// <param name="strMac">The str mac.</param>
        /// <param name="strIPCfg">The IP CFG.</param>
        private static void GetMacInfoByIP(string strIP, out string strMac, out string strIPCfg)
        {
            strMac = "00-00-00-00-00-00";
            strIPCfg = "127.0.0.1";
            try
            {
                int ret = 0;

                string strClientIP = strIP;
                Int32 ldest = inet_addr(strClientIP);

                Int64 macinfo = new Int64();
                Int32 len = 6;
                // The result is read from macinfo alone: if the call fills nothing, macinfo stays
                // 0 and the hardware address becomes all zeros.
                ret = SendARP(ldest, 0, ref macinfo, ref len);

                // On a little-endian machine the six address bytes land in macinfo's low bytes
                // with the first byte lowest, so bytes 00 1A 2B 3C 4D 5E give 5E4D3C2B1A00; the
                // modulo keeps the low 48 bits and X12 pads the result to 12 digits.
                Int64 Mac1 = Convert.ToInt64(macinfo.ToString("X6"), 16) % (long)Math.Pow(16, 12);
                strMac = Mac1.ToString("X12");

                strMac = CvtMacInfo(strMac);
                strIPCfg = strClientIP;
            }
            catch
            {
                strMac = "00-00-00-00-00-00";
            }
        }

        /// <summary>
        /// Cvts the mac info.
        /// </summary>
        /// <param name="macs">The macs.</param>
        /// <returns></returns>
        private static string CvtMacInfo(string macs)
        {
            string c1, c2, c3, c4, c5, c6;
            // The input has exactly 12 digits here because the value is below 16^12, so each
            // Substring stays in range.
            c1 = macs.Substring(0, 2);
            c2 = macs.Substring(2, 2);
            c3 = macs.Substring(4, 2);
            c4 = macs.Substring(6, 2);
            c5 = macs.Substring(8, 2);
            c6 = macs.Substring(10, 2);
            System.String sTmp;
            sTmp = "";
            sTmp = c1 + "-" + c2 + "-" + c3 + "-" + c4 + "-" + c5 + "-" + c6;
            if (macs == "000000000000" || sTmp == "00-00-00-00-00-00")
            {
                sTmp = "00-00-00-00-00-00";
            }
            return sTmp;
        }

        [DllImport("ws2_32.dll")]
        private static extern Int32 inet_addr(string ip);

        [DllImport("Iphlpapi.dll")]
        private static extern Int32 SendARP(Int32 dest, Int32 host, ref Int64 mac, ref Int32 length);
    }
}
