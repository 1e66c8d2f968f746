// Stand-in for System.Management (WMI, a Windows service that these machines lack; Mono's own throws
// NotImplementedException). It answers the two WMI classes that the project queries from /sys:
// Win32_NetworkAdapterConfiguration from /sys/class/net and Win32_DiskDrive from /sys/block.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class SelectQuery
    {
        public SelectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; }
    }

    public class ManagementObjectSearcher
    {
        private readonly SelectQuery query;

        public ManagementObjectSearcher(string queryString) : this(new SelectQuery(queryString))
        {
        }

        public ManagementObjectSearcher(SelectQuery query)
        {
            this.query = query;
        }

        /// <summary>
        /// Unlike WMI, this takes the class name as the query's last word and reads it from /sys.
        /// Each object carries only the one property the project reads, not every property of the
        /// class.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            string className = query.QueryString.Split(' ').Last();
            var result = new ManagementObjectCollection();
            if (className.Equals("Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string net in Directory.GetDirectories("/sys/class/net").OrderBy(n => int.Parse(Read(n, "ifindex"))))
                {
                    string mac = Read(net, "address")?.ToUpperInvariant();
                    result.Add(new ManagementObject("MACAddress", string.IsNullOrEmpty(mac) || mac.Trim('0', ':') == "" ? null : mac));
                }
            }
            else if (className.Equals("Win32_DiskDrive", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string disk in Directory.GetDirectories("/sys/block").OrderBy(d => d, StringComparer.Ordinal))
                {
                    string name = Path.GetFileName(disk);
                    if (name.StartsWith("loop") || name.StartsWith("ram") || name.StartsWith("zram"))
                        continue;
                    string serial = Read(disk, "serial") ?? Read(disk, "device/serial");
                    result.Add(new ManagementObject("SerialNumber", string.IsNullOrEmpty(serial) ? null : serial));
                }
            }
            return result;
        }

        private static string Read(string folder, string file)
        {
            string path = Path.Combine(folder, file);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject
    {
        public ManagementObject(string propertyName, object value)
        {
            Properties = new PropertyDataCollection { { propertyName, new PropertyData { Value = value } } };
        }

        public PropertyDataCollection Properties { get; }

        /// <summary>
        /// Asking for a name other than that one property throws KeyNotFoundException here, where
        /// WMI throws ManagementException.
        /// </summary>
        public object this[string propertyName] => Properties[propertyName].Value;
    }

    public class PropertyDataCollection : Dictionary<string, PropertyData>
    {
    }

    public class PropertyData
    {
        public object Value { get; set; }
    }
}
