/*
 * Queries WMI for all disk drives and wraps each drive's SerialNumber in a new instance, null
 * where WMI gives none. GetInstances reruns the query on every call and returns the wrappers in an
 * ArrayList.
 */
using System.Collections;
using System.Management;

namespace ManageClass
{
    /// <summary>
    /// WMI 类 Win32_DiskDrive 的包装
    /// </summary>
    public class Win32_DiskDrive
    {
        public string SerialNumber { get; private set; }

        public ArrayList GetInstances()
        {
            ArrayList instances = new ArrayList();
            foreach (ManagementObject drive in new ManagementObjectSearcher("select * from Win32_DiskDrive").Get())
            {
                instances.Add(new Win32_DiskDrive { SerialNumber = (string)drive["SerialNumber"] });
            }
            return instances;
        }
    }
}
