/*
 * Identifies this computer by the MAC address of the first network adapter configuration that
 * reports one. It then asks a remote endpoint, whose base URL comes from the Config variable, for
 * that device's status under a project ID. The first content text in the reply decides validity.
 * MessageResponseObj and MsgObj mirror that reply's JSON shape.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Management;
using Evnerix.Voice.Helper;
using System.Net.NetworkInformation;

namespace Evnerix.Voice
{
    public class LinsenceHelper
    {
        /// <summary>
        /// 验证license是否有效
        /// </summary>
        /// <param name="projectId">项目ID</param>
        /// <returns>true|false</returns>
        public static bool SystemValidate(int projectId)
        {
            string msg = string.Empty;
            string licnese = GetMachineInfo();
            // The project ID and device code are concatenated into the query string without URL
            // encoding.
            string resp = HttpClientHelper.HttpGet(InitConfig.GetBaseConfigEntity().Url + "/evnerix_oee_interface_manage/machine/getMachineMapping?projectId=" + projectId + "&deviceCode=" + licnese);
            MessageResponseObj respObj = JsonConvert.DeserializeObject<MessageResponseObj>(resp);
            // Only the first element is read; an empty or missing data list throws here.
            msg = respObj.data[0].content;
            Console.WriteLine("Validate:" + msg);

            // Empty or null content counts as valid; only non-empty text that differs from the
            // literal compared here returns false.
            if (!string.IsNullOrEmpty(msg) && msg != "可用")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取本机MAC地址
        /// </summary>
        /// <returns></returns>
        public static string GetMachineInfo()
        {
            // The WMI query returns every adapter configuration, and their enumeration order
            // decides which MAC is used.
            var query = new SelectQuery("select * from Win32_NetworkAdapterConfiguration");
            var networks = new ManagementObjectSearcher(query).Get();
            string info = string.Empty;
            foreach (var network in networks)
            {
                if (null != network.Properties["MACAddress"].Value)
                {
                    // Each ':' becomes '-'; if no adapter reports a MAC, the result stays "".
                    info = network.Properties["MACAddress"].Value.ToString().Replace(':', '-');
                    break;
                }
            }
            return info;
        }
    }

    public class MessageResponseObj
    {
        public int ret { get; set; }
        public List<MsgObj> data { get; set; }
    }

    public class MsgObj
    {
        public string content { get; set; }
    }
}
