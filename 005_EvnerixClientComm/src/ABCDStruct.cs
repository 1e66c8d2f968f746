/*
 * Holds the four 32-bit MD5 chaining values that MD5Helper updates block by block.
 */
namespace Evnerix.Client.Comm
{
    struct ABCDStruct
    {
        public uint A;
        public uint B;
        public uint C;
        public uint D;
    }
}
