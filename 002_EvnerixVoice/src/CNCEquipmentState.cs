using System.Runtime.Serialization;

namespace Evnerix.Voice
{
    /// <summary>
    /// One machine's record from the CNC_EquipmentState Redis hash. DataContract makes Newtonsoft
    /// map the short JSON keys, like "sl1", by their DataMember names.
    /// </summary>
    [DataContract]
    public class CNCEquipmentState
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        [DataMember(Name = "mn")]
        public string mn { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [DataMember(Name = "status")]
        public int Status { get; set; }

        /// <summary>
        /// 主轴1负载
        /// </summary>
        [DataMember(Name = "sl1")]
        public string SpindleLoad1 { get; set; }

        /// <summary>
        /// 主轴1转速
        /// </summary>
        [DataMember(Name = "ss1")]
        public string SpindleSpeed1 { get; set; }

        /// <summary>
        /// 主轴2负载
        /// </summary>
        [DataMember(Name = "sl2")]
        public string SpindleLoad2 { get; set; }

        /// <summary>
        /// 主轴2转速
        /// </summary>
        [DataMember(Name = "ss2")]
        public string SpindleSpeed2 { get; set; }

        /// <summary>
        /// 主轴3负载
        /// </summary>
        [DataMember(Name = "sl3")]
        public string SpindleLoad3 { get; set; }

        /// <summary>
        /// 主轴3转速
        /// </summary>
        [DataMember(Name = "ss3")]
        public string SpindleSpeed3 { get; set; }

        /// <summary>
        /// 主轴4负载
        /// </summary>
        [DataMember(Name = "sl4")]
        public string SpindleLoad4 { get; set; }

        /// <summary>
        /// 主轴4转速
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
        /// 主程序号
        /// </summary>
        [DataMember(Name = "pn")]
        public string PN { get; set; }

        /// <summary>
        /// 子程序号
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
