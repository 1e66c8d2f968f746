/*
 * Computes MD5 digests incrementally over static state. ProcessBuffer copies incoming bytes into a
 * 64-byte block and passes each full block to ProcessBlock. GetHash then pads the leftover bytes
 * using the total length, compresses the final blocks and resets the state. Because the state is
 * static and shared, one stream has to be finished with GetHash before the next one starts.
 * Round_1 to Round_4 drive Step with the sine table T and the shift lists.
 */
using System;

namespace Evnerix.Client.Comm
{
    /// <summary>
    /// MD5 (RFC 1321): padding, the four rounds, and the running state that GetHash(Stream) feeds.
    /// </summary>
    public partial class MD5Helper
    {
        // T[i] = floor(2^32 * |sin(i + 1)|)
        private static readonly uint[] T = new uint[64];

        /// <summary>
        /// The four shift amounts for each round, taken in turn by i % 4.
        /// </summary>
        private static readonly int[] S1 = { 7, 12, 17, 22 };
        private static readonly int[] S2 = { 5, 9, 14, 20 };
        private static readonly int[] S3 = { 4, 11, 16, 23 };
        private static readonly int[] S4 = { 6, 10, 15, 21 };

        // Running state of the stream being hashed: chaining values, the unfilled block and the total length.
        private static ABCDStruct streamState;
        private static readonly byte[] streamBlock = new byte[64];
        private static int streamBlockLength;
        private static long streamLength;

        static MD5Helper()
        {
            for (int i = 0; i < T.Length; i++)
            {
                // Index i uses sin(i + 1), so T[0] comes from sin(1). The product stays below 2^32
                // because the absolute sine is under 1, and the casts drop the fraction.
                T[i] = (uint)(long)(Math.Abs(Math.Sin(i + 1)) * 4294967296.0);
            }
            // Seeds the chaining values, so the first stream starts from the initial state.
            ResetStream();
        }

        private static void ResetStream()
        {
            streamState = new ABCDStruct { A = 0x67452301, B = 0xEFCDAB89, C = 0x98BADCFE, D = 0x10325476 };
            streamBlockLength = 0;
            streamLength = 0;
        }

        private static void ProcessBuffer(byte[] buffer, int offset, int count)
        {
            // The byte count covers all calls; padding turns it into bits.
            streamLength += count;
            while (count > 0)
            {
                // For example, with 60 bytes waiting and a count of 10, n is 4, which fills the
                // block and compresses it; the next pass copies the remaining 6 bytes.
                int n = Math.Min(64 - streamBlockLength, count);
                Buffer.BlockCopy(buffer, offset, streamBlock, streamBlockLength, n);
                streamBlockLength += n;
                offset += n;
                count -= n;
                if (streamBlockLength == 64)
                {
                    ProcessBlock(ref streamState, streamBlock, 0);
                    streamBlockLength = 0;
                }
            }
        }

        private static byte[] GetHash()
        {
            byte[] rest = new byte[streamBlockLength];
            Buffer.BlockCopy(streamBlock, 0, rest, 0, streamBlockLength);
            // Only the unfilled tail is padded, but the total stream length is written, so bytes
            // that were already compressed are still counted.
            byte[] padded = PreparationInputBytes(rest, streamLength);
            for (int offset = 0; offset < padded.Length; offset += 64)
            {
                ProcessBlock(ref streamState, padded, offset);
            }
            byte[] hash = GetHash(streamState);
            // The digest is read before ResetStream clears the state, so the next stream starts
            // fresh.
            ResetStream();
            return hash;
        }

        /// <summary>
        /// Pads a message held fully in memory, using the array's own length as the message length.
        /// </summary>
        private static byte[] PreparationInputBytes(byte[] input)
        {
            return PreparationInputBytes(input, input.Length);
        }

        /// <summary>
        /// Appends 0x80, zeros and the message length in bits (64-bit little endian) to whole 64-byte blocks.
        /// </summary>
        private static byte[] PreparationInputBytes(byte[] input, long messageLength)
        {
            // Leaves room for the 0x80 byte and the 8-byte length, rounded to whole blocks: 0 or
            // 55 input bytes give 64, and 56 give 128.
            int length = (input.Length + 8) / 64 * 64 + 64;
            byte[] result = new byte[length];
            Buffer.BlockCopy(input, 0, result, 0, input.Length);
            // The bytes between this marker and the length field stay zero from the new array.
            result[input.Length] = 0x80;
            Buffer.BlockCopy(BitConverter.GetBytes(messageLength * 8), 0, result, length - 8, 8);
            return result;
        }

        private static void Round_1(ref ABCDStruct abcd, uint[] X)
        {
            for (int i = 0; i < 16; i++)
            {
                // Round 1 reads the words in order, from 0 to 15.
                Step(ref abcd, (abcd.B & abcd.C) | (~abcd.B & abcd.D), X[i], T[i], S1[i % 4]);
            }
        }

        private static void Round_2(ref ABCDStruct abcd, uint[] X)
        {
            for (int i = 0; i < 16; i++)
            {
                // The word index steps by 5 from 1: 1, 6, 11, 0 and so on.
                Step(ref abcd, (abcd.B & abcd.D) | (abcd.C & ~abcd.D), X[(1 + 5 * i) % 16], T[16 + i], S2[i % 4]);
            }
        }

        private static void Round_3(ref ABCDStruct abcd, uint[] X)
        {
            for (int i = 0; i < 16; i++)
            {
                // The word index steps by 3 from 5: 5, 8, 11, 14, 1 and so on.
                Step(ref abcd, abcd.B ^ abcd.C ^ abcd.D, X[(5 + 3 * i) % 16], T[32 + i], S3[i % 4]);
            }
        }

        private static void Round_4(ref ABCDStruct abcd, uint[] X)
        {
            for (int i = 0; i < 16; i++)
            {
                // The word index steps by 7 from 0: 0, 7, 14, 5 and so on.
                Step(ref abcd, abcd.C ^ (abcd.B | ~abcd.D), X[7 * i % 16], T[48 + i], S4[i % 4]);
            }
        }

        // a = b + ((a + f + x + t) <<< s), then (a, b, c, d) = (d, a, b, c)
        private static void Step(ref ABCDStruct abcd, uint f, uint x, uint t, int s)
        {
            uint sum = abcd.A + f + x + t;
            // The old D is saved first because D is overwritten before A receives it.
            uint a = abcd.D;
            abcd.D = abcd.C;
            abcd.C = abcd.B;
            // s is always between 4 and 23, so both shifts stay in range and together form a left
            // rotation.
            abcd.B += (sum << s) | (sum >> (32 - s));
            abcd.A = a;
        }

        private static byte[] GetHash(ABCDStruct abcd)
        {
            byte[] hash = new byte[16];
            // A to D are laid out in that order, each in BitConverter's byte order, to make the
            // 16-byte digest.
            Buffer.BlockCopy(BitConverter.GetBytes(abcd.A), 0, hash, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(abcd.B), 0, hash, 4, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(abcd.C), 0, hash, 8, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(abcd.D), 0, hash, 12, 4);
            return hash;
        }
    }
}
