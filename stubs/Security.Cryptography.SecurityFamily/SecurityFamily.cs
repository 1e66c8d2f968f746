// Stand-in for Security.Cryptography.SecurityFamily, a hardware-ID library that no registry serves.
// It reads the serial number of this machine's first disk that has one from /sys/block.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Security.Cryptography
{
    public class SecurityFamily
    {
        public const int SECURE_DEFAULT_ALGORITHM = 0;
        public const int SECURE_ALGORITHM_3DES_COMPATIBLE = 1;

        private int algorithm;

        public struct NN_HDPARAM
        {
            public ulong chSerialNo;
        }

        public void Create(int algorithm)
        {
            this.algorithm = algorithm;
        }

        public bool GetHardDiskInfo(ref NN_HDPARAM param)
        {
            foreach (string disk in Directory.GetDirectories("/sys/block").OrderBy(d => d, StringComparer.Ordinal))
            {
                string file = new[] { "serial", "device/serial" }.Select(f => Path.Combine(disk, f)).FirstOrDefault(File.Exists);
                string serial = file == null ? "" : File.ReadAllText(file).Trim();
                if (serial.Length > 0)
                {
                    byte[] bytes = new byte[8];
                    byte[] serialBytes = Encoding.ASCII.GetBytes(serial);
                    Array.Copy(serialBytes, bytes, Math.Min(8, serialBytes.Length));
                    param.chSerialNo = BitConverter.ToUInt64(bytes, 0);
                    return true;
                }
            }
            return false;
        }
    }
}
