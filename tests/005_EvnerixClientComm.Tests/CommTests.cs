/*
 * Tests the later Evnerix.Client.Comm: the licence key, the MD5 helper's overloads (now with
 * upper-case 32-character and middle-16 forms), a large stream hashed twice, and the MAC address
 * and disk ID against /sys.
 */
using System.IO;
using System.Linq;
using System.Text;
using Evnerix.Client.Comm;
using Xunit;

public class CommTests
{
    [Fact]
    public void LicenceKeyIsTheSameAsPart001()
    {
        Assert.Equal("00DC003CD02AEFF5", Constant.GetLinsenceKeyStr(23, "PC01-001A2B3C4D5E"));
    }

    [Theory, MemberData(nameof(ClientCommData.Rfc1321), MemberType = typeof(ClientCommData))]
    public void EveryMd5CallGivesTheStandardDigest(string input, string digest)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(input);
        Assert.Equal(digest, MD5Helper.GetHashString(input));
        Assert.Equal(digest, MD5Helper.GetHashString(input, Encoding.ASCII));
        Assert.Equal(digest, MD5Helper.GetHashString(MD5Helper.GetHash(bytes)));
        Assert.Equal(digest, MD5Helper.GetHashString(MD5Helper.GetHash(input, Encoding.UTF8)));
        Assert.Equal(digest.ToUpper(), MD5Helper.Get32MD5(input));
        // For "abc" this is characters 8 to 23 of the upper-case digest: 3CD24FB0D6963F7D.
        Assert.Equal(digest.ToUpper().Substring(8, 16), MD5Helper.Get16MD5(input));
    }

    [Fact]
    public void StreamPathGivesTheStandardDigestTwiceInARow()
    {
        // 20000 bytes counting 0 to 255 over and over span many 64-byte blocks. Hashing twice
        // checks that a second call gives the same digest as the first.
        byte[] big = Enumerable.Range(0, 20000).Select(i => (byte)i).ToArray();
        string expected = "c1707f7eba3bee6447922342feca0c9d";
        Assert.Equal(expected, MD5Helper.GetHashString(MD5Helper.GetHash(new MemoryStream(big))));
        Assert.Equal(expected, MD5Helper.GetHashString(MD5Helper.GetHash(new MemoryStream(big))));
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Helper.GetHashString(MD5Helper.GetHash(new MemoryStream(Encoding.ASCII.GetBytes("abc")))));
    }

    [Fact]
    public void MachineIdentityComesFromThisMachineThroughWmi()
    {
        Assert.Contains(MachineHelper.GetMacAddress(), ClientCommData.MacAddresses());
        // A null disk ID counts as empty, and with no serials in /sys the only accepted answer is
        // empty.
        Assert.Contains(MachineHelper.GetDiskID() ?? "", ClientCommData.DiskSerials().DefaultIfEmpty(""));
    }
}
