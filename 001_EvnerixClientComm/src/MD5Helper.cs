/*
 * Computes MD5 digests of strings, streams and byte arrays and formats them as lowercase hex.
 * String overloads without an encoding forward to the encoding versions with UTF-8. Get16MD5
 * builds on Get32MD5 by sampling four slices of its hex output, and a four-field uint struct sits
 * alongside.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;


namespace Evnerix.Client.Comm
{
    public class MD5Helper
    {
        public static byte[] GetHash(string input)
        {
            return GetHash(input, Encoding.UTF8);
        }

        public static byte[] GetHash(string input, Encoding encoding)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            using (var md5 = new MD5CryptoServiceProvider())
            {
                md5.ComputeHash(encoding.GetBytes(input));
                // Hash holds the digest from the ComputeHash call just made, the same bytes that
                // call returned.
                return md5.Hash;
            }
        }

        public static string GetHashString(string input)
        {
            return GetHashString(input, Encoding.UTF8);
        }

        /// <summary>
        /// Formats any byte array, not only a digest, as two lowercase hex digits per byte. For
        /// example, 16 bytes give 32 characters, and an empty array gives an empty string.
        /// </summary>
        public static string GetHashString(byte[] input)
        {
            var strBuilder = new StringBuilder();
            foreach (var x in input)
            {
                strBuilder.Append(x.ToString("x2"));
            }
            return strBuilder.ToString();
        }

        public static string GetHashString(string input, Encoding encoding)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            var strBuilder = new StringBuilder();
            var bytes = GetHash(input, encoding);

            foreach (var x in bytes)
            {
                strBuilder.Append(x.ToString("x2"));
            }
            return strBuilder.ToString();
        }

        public static byte[] GetHash(Stream input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            // The stream is read from its current position to its end, and only the hasher is
            // disposed, not the stream.
            using var md5 = new MD5CryptoServiceProvider();

            md5.ComputeHash(input);

            return md5.Hash;
        }

        public static byte[] GetHash(byte[] input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            using var md5 = new MD5CryptoServiceProvider();

            md5.ComputeHash(input);

            return md5.Hash;
        }

        /// <summary>
        /// 获取字符串的32位MD5
        /// </summary>
        /// <param name="source">原字符串</param>
        /// <returns>32位的MD5值</returns>
		public static string Get32MD5(string source)
        {
            // Unlike GetHash, there is no explicit null check here, so a null source throws from
            // Encoding.GetBytes.
            var sor = Encoding.UTF8.GetBytes(source);
            using MD5 md5 = MD5.Create();
            var result = md5.ComputeHash(sor);
            // A capacity of 40 covers the 32 characters of an MD5 hex string, so the builder never
            // grows.
            var strbul = new StringBuilder(40);
            for (int i = 0; i < result.Length; i++)
            {
                // change it into 2 hexadecimal digits
                // for each byte
                strbul.Append(result[i].ToString("x2"));
            }
            return strbul.ToString();
        }
        /// <summary>
        /// 获取字符串的16MD5
        /// </summary>
        /// <param name="source">原字符串</param>
        /// <returns>16位的MD5值</returns>
		public static string Get16MD5(string source)
        {
            string result = Get32MD5(source);
            // For digest characters d0..d31 this yields d0-d3, d8-d11, d16-d19 and d24-d27, 16
            // lowercase characters. Constant applies the same slicing and then uppercases.
            result = result.Substring(0, 4) + result.Substring(8, 4) + result.Substring(16, 4) + result.Substring(24, 4);
            return result;
        }

    }

    /// <summary>
    /// Four unsigned 32-bit fields laid out in declaration order, 16 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct ABCDStruct
    {
        public uint A;
        public uint B;
        public uint C;
        public uint D;
    }
}
