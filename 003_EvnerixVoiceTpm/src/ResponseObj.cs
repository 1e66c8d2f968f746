using System.Collections.Generic;

namespace Evnerix.VoiceTpm
{
    /// <summary>
    /// This is the response envelope. Form1 treats msg == 1 as success, and data maps ids to
    /// display text.
    /// </summary>
    public class ResponseObj
    {
        /// <summary>
        /// 接口返回状态
        /// </summary>
        public int ret { get; set; }

        /// <summary>
        /// 接口返回消息
        /// </summary>
        public int msg { get; set; }

        /// <summary>
        /// 接口返回数据
        /// </summary>
        public Dictionary<string, string> data { get; set; }
    }
}
