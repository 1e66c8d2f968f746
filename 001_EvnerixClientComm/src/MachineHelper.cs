/*
 * Reads two machine identifiers. The first is the physical address of the first network interface
 * that reports a non-empty one. The second is a disk serial number from the SecurityFamily
 * component, rendered as hex. Both return an empty string when nothing is found, and the disk
 * lookup also does so on any exception.
 */
using System;
using System.Net.NetworkInformation;
using System.Text;

namespace Evnerix.Client.Comm
{
    public  class MachineHelper
    {
        /// <summary>
        /// 获取Mac地址
        /// </summary>
        public static string GetMacAddress()
        {
            System.Net.NetworkInformation.NetworkInterface[] fNetworkInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface fInterface in fNetworkInterfaces)
            {
                // Interfaces are checked in the order GetAllNetworkInterfaces returns them, so
                // that order decides which adapter wins. PhysicalAddress.ToString gives uppercase
                // hex without separators.
                if (fInterface.GetPhysicalAddress().ToString() != String.Empty )
                {
                    return fInterface.GetPhysicalAddress().ToString();
                }
            }
            return String.Empty;

        }

        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        public static string GetDiskID()
        {
            string HDid = "";
            try
            {
                var securityFamily = new Security.Cryptography.SecurityFamily();
                securityFamily.Create(Security.Cryptography.SecurityFamily.SECURE_DEFAULT_ALGORITHM);
                securityFamily.Create(Security.Cryptography.SecurityFamily.SECURE_ALGORITHM_3DES_COMPATIBLE);

                var hDParam = new Security.Cryptography.SecurityFamily.NN_HDPARAM();
                if (securityFamily.GetHardDiskInfo(ref hDParam) == true)
                {
                    // BitConverter uses the machine's byte order, so the string shows chSerialNo's
                    // in-memory bytes, two lowercase hex digits each.
                    var info = BitConverter.GetBytes(hDParam.chSerialNo);
                    StringBuilder sb = new StringBuilder();
                    foreach (byte item in info)
                    {
                        sb.Append(item.ToString("x2"));
                    }
                    HDid = sb.ToString();
                }
            }
            catch (Exception ex)
            {
                return "";
            }

            return HDid;
        }
    }
}
