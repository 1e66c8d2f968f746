/*
 * Reads hardware identifiers through ManageClass wrappers. It returns the serial number of the
 * first disk drive listed and the first network adapter MAC address, with colons removed. Any
 * exception is swallowed, and the method then returns an empty string.
 */
using System;
using System.Collections;

namespace Evnerix.Client.Comm
{
    public class MachineHelper
    {
        public static string GetDiskID()
        {
            string diskID = "";
            try
            {
                ManageClass.Win32_DiskDrive diskDrive = new ManageClass.Win32_DiskDrive();
                ArrayList result = diskDrive.GetInstances();
                foreach (ManageClass.Win32_DiskDrive drive in result)
                {
                    // Only the first instance in enumeration order is used. An empty list leaves
                    // the result as an empty string.
                    diskID = drive.SerialNumber;
                    break;
                }
            }
            catch (Exception e)
            {
            }
            return diskID;
        }

        public static string GetMacAddress()
        {
            string macAddress = "";
            try
            {
                ManageClass.Win32_NetworkAdapterConfiguration item = new ManageClass.Win32_NetworkAdapterConfiguration();
                ArrayList result =item.GetInstances();
                foreach(ManageClass.Win32_NetworkAdapterConfiguration macdr in result)
                {
                    // Adapter configurations without a MAC are skipped, so the first one that has
                    // a MAC wins. For example, "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E".
                    if (macdr.MacAddress == null)
                        continue;
                    macAddress = macdr.MacAddress.Replace(":","");
                    break;
                }
            }
            catch(Exception e)
            {
            }
            

            return macAddress;
        }
    }
}
