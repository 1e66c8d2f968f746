namespace Evnerix.VoiceTpm
{
    //后台配置
    public class BaseConfig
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
    }
}
