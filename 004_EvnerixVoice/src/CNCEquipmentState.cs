using System.Runtime.Serialization;

namespace Evnerix.Voice
{
    /// <summary>
    /// One machine's state, as stored in one field of the Redis hash CNC_EquipmentState. Json.NET
    /// honours DataContract, so only DataMember properties are read, under the short key names
    /// shown. Status is compared directly against Comm.MachineRunningStatus values when counting
    /// and filtering, so the stored number must follow that enum's numbering. mn is parsed with
    /// ToInt to find Machine.Mid in Mapping.json; non-numeric text parses to 0. The measurement
    /// fields stay strings and are not parsed here.
    /// </summary>
    [DataContract]
    public class CNCEquipmentState
    {
        /// <summary>
        /// 机器绑定编号
        /// </summary>
        [DataMember(Name = "mn")]
        public string mn { get; set; }
        /// <summary>
        /// 上机状态:5：关机，10：运行，20：暂停(调机，等待)，25：空闲
        /// </summary>
        [DataMember(Name = "status")]
        public int Status { get; set; }
        /// <summary>
        /// 主轴负载 1
        /// </summary>
        [DataMember(Name = "sl1")]
        public string SpindleLoad1 { get; set; }
        /// <summary>
        /// 主轴转速1
        /// </summary>
        [DataMember(Name = "ss1")]
        public string SpindleSpeed1 { get; set; }
        /// <summary>
        /// 主轴负载 2
        /// </summary>
        [DataMember(Name = "sl2")]
        public string SpindleLoad2 { get; set; }
        /// <summary>
        /// 主轴转速2
        /// </summary>
        [DataMember(Name = "ss2")]
        public string SpindleSpeed2 { get; set; }
        /// <summary>
        /// 主轴负载 3
        /// </summary>
        [DataMember(Name = "sl3")]
        public string SpindleLoad3 { get; set; }
        /// <summary>
        /// 主轴转速3
        /// </summary>
        [DataMember(Name = "ss3")]
        public string SpindleSpeed3 { get; set; }
        /// <summary>
        /// 主轴负载 4
        /// </summary>
        [DataMember(Name = "sl4")]
        public string SpindleLoad4 { get; set; }
        /// <summary>
        /// 主轴转速4
        /// </summary>
        [DataMember(Name = "ss4")]
        public string SpindleSpeed4 { get; set; }
        /// <summary>
        /// 进给速度
        /// </summary>
        [DataMember(Name = "fre")]
        public string FeedSpeed { get; set; }
        /// <summary>
        /// 进给倍率
        /// </summary>
        [DataMember(Name = "fro")]
        public string FeedRatio { get; set; }
        /// <summary>
        /// 主轴倍率
        /// </summary>
        [DataMember(Name = "sro")]
        public string SpindleRatio { get; set; }
        /// <summary>
        /// 正在运行的程序名称
        /// </summary>
        [DataMember(Name = "pn")]
        public string PN { get; set; }
        /// <summary>
        /// 开始当前循环的程序
        /// </summary>
        [DataMember(Name = "spn")]
        public string SPN { get; set; }
        /// <summary>
        /// 程序运行剩余时间
        /// </summary>
        [DataMember(Name = "time")]
        public string Time { get; set; }
        /// <summary>
        /// 记录最后一次更新时间
        /// </summary>
        [DataMember(Name = "lastUpdateTime")]
        public string LastUpdateTime { get; set; }
        /// <summary>
        /// 刀具号
        /// </summary>
        [DataMember(Name = "tn")]
        public int ToolNo { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember(Name = "dataTime")]
        public string dataTime { get; set; }
    }
}
