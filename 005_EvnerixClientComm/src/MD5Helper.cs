/*
 * Computes MD5 digests in two ways. The hand-written path turns the input into prepared bytes,
 * runs every 64-byte block through four rounds that update an ABCDStruct, and formats the digest
 * as lowercase hex. The stream overload instead feeds chunks to ProcessBuffer and reads the result
 * from the parameterless GetHash. Get32MD5 and Get16MD5 use the framework MD5 class with
 * Encoding.Default and return uppercase hex.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Evnerix.Client.Comm
{
    public partial class MD5Helper
    {
        #region 获取32位字符串
        /// <summary>
        /// The digest depends on the encoding, so the same non-ASCII text gives different hashes
        /// under different encodings.
        /// </summary>
        public static byte[] GetHash(string input, Encoding encoding)
        {
            byte[] inputBytes = encoding.GetBytes(input);
            return GetHash(inputBytes);
        }

        public static byte[] GetHash(string input)
        {
            byte[] inputBytes = Encoding.UTF8.GetBytes(input);
            return GetHash(inputBytes);
        }

        /// <summary>
        /// Each byte becomes two lowercase hex digits, so byte 0x0A becomes "0a" and a 16-byte
        /// digest gives exactly the 32 characters the builder is sized for.
        /// </summary>
        public static string GetHashString(byte[] input)
        {
            StringBuilder sb = new StringBuilder(32);

            foreach (byte b in input)
            {
                sb.Append(b.ToString("x2"));
            }

            return sb.ToString();
        }

        public static string GetHashString(string input, Encoding encoding)
        {
            byte[] inputBytes = encoding.GetBytes(input);
            return GetHashString(GetHash(inputBytes));
        }

        public static string GetHashString(string input)
        {
            byte[] inputBytes = Encoding.UTF8.GetBytes(input);
            return GetHashString(GetHash(inputBytes));
        }

        public static byte[] GetHash(Stream input)
        {
            // Only the bytesRead bytes of each chunk are passed on, so a short final read never
            // hashes leftover bytes from an earlier chunk.
            byte[] buffer = new byte[8192];    //8Kb
            int bytesRead;

            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                ProcessBuffer(buffer, 0, bytesRead);
            }

            // The caller's stream is closed here and can't be used after this call.
            input.Close();

            return GetHash();
        }

        public static byte[] GetHash(byte[] input)
        {
            ABCDStruct abcdStruct = new ABCDStruct();
            // These are the initial chaining values defined by the MD5 standard.
            abcdStruct.A = 0x67452301;
            abcdStruct.B = 0xEFCDAB89;
            abcdStruct.C = 0x98BADCFE;
            abcdStruct.D = 0x10325476;

            // The loop steps by 64 and ProcessBlock reads 64 bytes from each offset, so the
            // prepared array's length must be a multiple of 64.
            byte[] inputBytes = PreparationInputBytes(input);

            for (int offset = 0; offset < inputBytes.Length; offset += 64)
            {
                ProcessBlock(ref abcdStruct, inputBytes, offset);
            }

            return GetHash(abcdStruct);
        }

        /// <summary>
        /// Compresses the 64-byte block at offset into the chaining values.
        /// </summary>
        private static void ProcessBlock(ref ABCDStruct abcdStruct, byte[] inputBytes, int offset)
        {
            uint[] X = new uint[16];
            for (int i = 0; i < X.Length; i++)
            {
                // BitConverter uses the machine's byte order, and MD5 words are little-endian, so
                // this matches MD5 on little-endian hosts.
                X[i] = BitConverter.ToUInt32(inputBytes, offset + i * 4);
            }

            // The values from before the rounds are added back afterwards, and uint addition wraps
            // modulo 2^32. Without this feed-forward step the result would not be MD5.
            uint AA = abcdStruct.A;
            uint BB = abcdStruct.B;
            uint CC = abcdStruct.C;
            uint DD = abcdStruct.D;

            // Round 1
            Round_1(ref abcdStruct, X);

            // Round 2
            Round_2(ref abcdStruct, X);

            // Round 3
            Round_3(ref abcdStruct, X);

            // Round 4
            Round_4(ref abcdStruct, X);

            abcdStruct.A += AA;
            abcdStruct.B += BB;
            abcdStruct.C += CC;
            abcdStruct.D += DD;
        }
        #endregion

        #region 16位的md5生成
        /// <summary>
        /// 把传入的字符串做MD5处理
        /// </summary>
        public static String Get32MD5(String source)
        {
            using MD5 md5 = MD5.Create();
            // Encoding.Default is the system's ANSI code page (under Mono, the locale's encoding), and
            // the result is uppercase hex, unlike GetHashString.
            return ByteToStr(md5.ComputeHash(Encoding.Default.GetBytes(source)));
        }

        /// <summary>
        /// 把传入字符串做16位MD5处理  （实质上做的是32位处理）
        /// </summary>
        public static String Get16MD5(String source)
        {
            using MD5 md5 = MD5.Create();
            // Keeps hex characters 8 through 23, which are digest bytes 4 to 11. For example, a
            // 32-character hash is cut down to its middle 16 characters.
            return ByteToStr(md5.ComputeHash(Encoding.Default.GetBytes(source))).Substring(8, 16);//实质上做的是32位处理
        }

        /// <summary>
        /// 将字节数组转换为字符串
        /// </summary>
        private static String ByteToStr(Byte[] source)
        {
            // Builds uppercase hex by string concatenation, so 16 bytes give 32 characters.
            string result = "";
            for (int i = 0; i < source.Length; i++)
            {
                result += source[i].ToString("X2");//将所有的字节转换为两位十六进制数
            }
            return result;
        }
        #endregion
    }
}
