/*
 * Queries WMI for every network adapter configuration and wraps each one's MACAddress in a new
 * instance, null where WMI gives none. GetInstances reruns the query on each call and filters
 * nothing out.
 */
using System.Collections;
using System.Management;

namespace ManageClass
{
    /// <summary>
    /// WMI 类 Win32_NetworkAdapterConfiguration 的包装
    /// </summary>
    public class Win32_NetworkAdapterConfiguration
    {
        public string MacAddress { get; private set; }

        public ArrayList GetInstances()
        {
            ArrayList instances = new ArrayList();
            foreach (ManagementObject adapter in new ManagementObjectSearcher("select * from Win32_NetworkAdapterConfiguration").Get())
            {
                instances.Add(new Win32_NetworkAdapterConfiguration { MacAddress = (string)adapter["MACAddress"] });
            }
            return instances;
        }
    }
}
