using System.IO;
using System.Linq;

/// <summary>
/// RFC 1321's test strings, and this machine's identity read from /sys, for the tests of both Evnerix.Client.Comm versions.
/// </summary>
public static class ClientCommData
{
    public static readonly object[][] Rfc1321 =
    {
        new object[] { "", "d41d8cd98f00b204e9800998ecf8427e" },
        new object[] { "abc", "900150983cd24fb0d6963f7d28e17f72" },
        new object[] { "message digest", "f96b697d7cb7938d525a2f31aaf161d0" },
        // 56 and 80 bytes: the padding takes a second block, and the message itself spans two.
        new object[] { "12345678901234567890123456789012345678901234567890123456", "49f193adce178490e34d1b3a4ec0064c" },
        new object[] { "12345678901234567890123456789012345678901234567890123456789012345678901234567890", "57edf4a22be3c955ac49da2e2107b67a" },
    };

    /// <summary>The non-zero hardware addresses in /sys/class/net, upper case without colons.</summary>
    public static string[] MacAddresses() => Directory.GetDirectories("/sys/class/net")
        .Select(n => File.ReadAllText(Path.Combine(n, "address")).Trim().Replace(":", "").ToUpper()).Where(m => m.Trim('0') != "").ToArray();

    /// <summary>The disk serial numbers in /sys/block.</summary>
    public static string[] DiskSerials() => Directory.GetDirectories("/sys/block")
        .SelectMany(d => new[] { "serial", "device/serial" }.Select(f => Path.Combine(d, f)))
        .Where(File.Exists).Select(f => File.ReadAllText(f).Trim()).Where(s => s.Length > 0).ToArray();
}
