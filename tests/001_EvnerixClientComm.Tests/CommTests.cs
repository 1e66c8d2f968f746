/*
 * Checks Evnerix.Client.Comm against known answers: the licence key for a fixed project and
 * machine string, every MD5Helper overload against the RFC 1321 strings, and MachineHelper's MAC
 * address and disk ID against what /sys shows.
 */
using System.IO;
using System.Linq;
using System.Text;
using Evnerix.Client.Comm;
using Xunit;

public class CommTests
{
    /// <summary>
    /// The key is that digest's characters 0-3, 8-11, 16-19 and 24-27, upper-cased: 00DC, 003C,
    /// D02A, EFF5.
    /// </summary>
    [Fact]
    public void LicenceKeyIsSixteenUpperHexCharactersOfTheMd5()
    {
        // md5("23;PC01-001A2B3C4D5E") = 00dc896c003cdfd0d02af29deff5f634
        Assert.Equal("00DC003CD02AEFF5", Constant.GetLinsenceKeyStr(23, "PC01-001A2B3C4D5E"));
    }

    [Theory, MemberData(nameof(ClientCommData.Rfc1321), MemberType = typeof(ClientCommData))]
    public void EveryMd5CallGivesTheStandardDigest(string input, string digest)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(input);
        Assert.Equal(digest, MD5Helper.GetHashString(input));
        Assert.Equal(digest, MD5Helper.GetHashString(input, Encoding.ASCII));
        Assert.Equal(digest, MD5Helper.GetHashString(MD5Helper.GetHash(bytes)));
        Assert.Equal(digest, MD5Helper.GetHashString(MD5Helper.GetHash(input)));
        Assert.Equal(digest, MD5Helper.GetHashString(MD5Helper.GetHash(new MemoryStream(bytes))));
        Assert.Equal(digest, MD5Helper.Get32MD5(input));
        // For "abc" the expected form is 9001+3cd2+d696+28e1, the same four slices the licence key
        // takes.
        Assert.Equal(digest.Substring(0, 4) + digest.Substring(8, 4) + digest.Substring(16, 4) + digest.Substring(24, 4), MD5Helper.Get16MD5(input));
    }

    [Fact]
    public void MachineIdentityComesFromThisMachine()
    {
        Assert.Contains(MachineHelper.GetMacAddress(), ClientCommData.MacAddresses());

        string diskId = MachineHelper.GetDiskID();
        string[] serials = ClientCommData.DiskSerials();
        if (serials.Length == 0)
        {
            Assert.Equal("", diskId);
            return;
        }
        // The disk ID's first 16 hex digits are read back as 8 bytes. A serial shorter than 8
        // characters is padded with NULs, which matches zero bytes left in the ID.
        byte[] serialStart = Enumerable.Range(0, 8).Select(i => System.Convert.ToByte(diskId.Substring(i * 2, 2), 16)).ToArray();
        Assert.Contains(serials, s => (s + "\0\0\0\0\0\0\0\0").StartsWith(Encoding.ASCII.GetString(serialStart)));
    }
}
