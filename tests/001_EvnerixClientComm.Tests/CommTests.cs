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
        new object[] { "message digest", "f96b697d7cb7938d525a2f31aaf161d0" },
        new object[] { "12345678901234567890123456789012345678901234567890123456789012345678901234567890", "57edf4a22be3c955ac49da2e2107b67a" },
    };

    [Fact]
    public void LicenceKeyIsSixteenUpperHexCharactersOfTheMd5()
    {
        // md5("23;PC01-001A2B3C4D5E") = 00dc896c003cdfd0d02af29deff5f634
        Assert.Equal("00DC003CD02AEFF5", Constant.GetLinsenceKeyStr(23, "PC01-001A2B3C4D5E"));
    }

    [Theory, MemberData(nameof(Rfc1321))]
    public void EveryMd5CallGivesTheStandardDigest(string input, string digest)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(input);
        Assert.Equal(digest, MD5Helper.GetHashString(input));
        Assert.Equal(digest, MD5Helper.GetHashString(input, Encoding.ASCII));
        Assert.Equal(digest, MD5Helper.GetHashString(MD5Helper.GetHash(bytes)));
        Assert.Equal(digest, MD5Helper.GetHashString(MD5Helper.GetHash(input)));
        Assert.Equal(digest, MD5Helper.GetHashString(MD5Helper.GetHash(new MemoryStream(bytes))));
        Assert.Equal(digest, MD5Helper.Get32MD5(input));
        Assert.Equal(digest.Substring(0, 4) + digest.Substring(8, 4) + digest.Substring(16, 4) + digest.Substring(24, 4), MD5Helper.Get16MD5(input));
    }

    [Fact]
    public void MachineIdentityComesFromThisMachine()
    {
        string[] macs = Directory.GetDirectories("/sys/class/net")
            .Select(n => File.ReadAllText(Path.Combine(n, "address")).Trim().Replace(":", "").ToUpper()).Where(m => m.Trim('0') != "").ToArray();
        Assert.Contains(MachineHelper.GetMacAddress(), macs);

        string diskId = MachineHelper.GetDiskID();
        string[] serials = Directory.GetDirectories("/sys/block")
            .SelectMany(d => new[] { "serial", "device/serial" }.Select(f => Path.Combine(d, f)))
            .Where(File.Exists).Select(f => File.ReadAllText(f).Trim()).Where(s => s.Length > 0).ToArray();
        if (serials.Length == 0)
        {
            Assert.Equal("", diskId);
            return;
        }
        byte[] serialStart = Enumerable.Range(0, 8).Select(i => System.Convert.ToByte(diskId.Substring(i * 2, 2), 16)).ToArray();
        Assert.Contains(serials, s => (s + "\0\0\0\0\0\0\0\0").StartsWith(Encoding.ASCII.GetString(serialStart)));
    }
}
