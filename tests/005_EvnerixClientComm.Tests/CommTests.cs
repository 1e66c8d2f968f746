using System.IO;
using System.Linq;
using System.Text;
using Evnerix.Client.Comm;
using Xunit;

public class CommTests
{
    public static readonly object[][] Rfc1321 =
    {
        new object[] { "", "d41d8cd98f00b204e9800998ecf8427e" },
        new object[] { "abc", "900150983cd24fb0d6963f7d28e17f72" },
        new object[] { "abcdefghijklmnopqrstuvwxyz", "c3fcd3d76192e4007dfb496cca67e13b" },
        // 56 and 80 bytes: the padding takes a second block, and the message itself spans two.
        new object[] { "12345678901234567890123456789012345678901234567890123456", "49f193adce178490e34d1b3a4ec0064c" },
        new object[] { "12345678901234567890123456789012345678901234567890123456789012345678901234567890", "57edf4a22be3c955ac49da2e2107b67a" },
    };

    [Fact]
    public void LicenceKeyIsTheSameAsPart001()
    {
        Assert.Equal("00DC003CD02AEFF5", Constant.GetLinsenceKeyStr(23, "PC01-001A2B3C4D5E"));
    }

    [Theory, MemberData(nameof(Rfc1321))]
    public void EveryMd5CallGivesTheStandardDigest(string input, string digest)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(input);
        Assert.Equal(digest, MD5Helper.GetHashString(input));
        Assert.Equal(digest, MD5Helper.GetHashString(input, Encoding.ASCII));
        Assert.Equal(digest, MD5Helper.GetHashString(MD5Helper.GetHash(bytes)));
        Assert.Equal(digest, MD5Helper.GetHashString(MD5Helper.GetHash(input, Encoding.UTF8)));
        Assert.Equal(digest.ToUpper(), MD5Helper.Get32MD5(input));
        Assert.Equal(digest.ToUpper().Substring(8, 16), MD5Helper.Get16MD5(input));
    }

    [Fact]
    public void StreamPathGivesTheStandardDigestTwiceInARow()
    {
        byte[] big = Enumerable.Range(0, 20000).Select(i => (byte)i).ToArray();
        string expected = "c1707f7eba3bee6447922342feca0c9d";
        Assert.Equal(expected, MD5Helper.GetHashString(MD5Helper.GetHash(new MemoryStream(big))));
        Assert.Equal(expected, MD5Helper.GetHashString(MD5Helper.GetHash(new MemoryStream(big))));
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Helper.GetHashString(MD5Helper.GetHash(new MemoryStream(Encoding.ASCII.GetBytes("abc")))));
    }

    [Fact]
    public void MachineIdentityComesFromThisMachineThroughWmi()
    {
        string[] macs = Directory.GetDirectories("/sys/class/net")
            .Select(n => File.ReadAllText(Path.Combine(n, "address")).Trim().Replace(":", "").ToUpper()).Where(m => m.Trim('0') != "").ToArray();
        Assert.Contains(MachineHelper.GetMacAddress(), macs);

        string[] serials = Directory.GetDirectories("/sys/block")
            .SelectMany(d => new[] { "serial", "device/serial" }.Select(f => Path.Combine(d, f)))
            .Where(File.Exists).Select(f => File.ReadAllText(f).Trim()).Where(s => s.Length > 0).ToArray();
        Assert.Contains(MachineHelper.GetDiskID() ?? "", serials.DefaultIfEmpty(""));
    }
}
