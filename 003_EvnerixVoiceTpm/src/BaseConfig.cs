/*
 * Turns the attributes of the VoiceTpm configuration section into a settings object. The runtime
 * calls Create with the section's XML node, and Form1 reads the result through ConfigureHelper to
 * get the interface address, the company and project IDs, the reading speed and the repeat count.
 */
using System;
using System.Configuration;
using System.Xml;

namespace Evnerix.VoiceTpm
{
    //后台配置
    public class BaseConfig : IConfigurationSectionHandler
    {
        /// <summary>
        /// 后台数据接口地址
        /// </summary>
        public string Url { get; set; }


        /// <summary>
        /// 公司ID
        /// </summary>
        public int CompanyId { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public int ProjectId { get; set; }

        /// <summary>
        /// 公司描述
        /// </summary>
        public string CompanyDesc { get; set; }

        /// <summary>
        /// 朗读速度
        /// </summary>
        public int SpeekRate { get; set; }

        /// <summary>
        /// 重复次数
        /// </summary>
        public int Repeat { get; set; }

        /// <summary>
        /// 由配置节VoiceTpm的属性生成配置，缺少的数值为0
        /// </summary>
        public object Create(object parent, object configContext, XmlNode section)
        {
            // A missing attribute gives null here, and Convert.ToInt32 turns null into 0. A value
            // that is present but not numeric throws FormatException.
            string Value(string name) => section.Attributes[name]?.Value;
            return new BaseConfig
            {
                Url = Value("Url"),
                CompanyId = Convert.ToInt32(Value("CompanyId")),
                ProjectId = Convert.ToInt32(Value("ProjectId")),
                CompanyDesc = Value("CompanyDesc"),
                SpeekRate = Convert.ToInt32(Value("SpeekRate")),
                Repeat = Convert.ToInt32(Value("Repeat"))
            };
        }
    }
}
