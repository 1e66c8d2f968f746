namespace Evnerix.Voice
{
    /// <summary>
    /// Filled from the App section of appsettings.json by InitConfig.GetBaseConfigEntity.
    /// </summary>
    public class BaseConfig
    {
        /// <summary>
        /// mes webapi url
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 项目 ID
        /// </summary>
        public int ProjectId { get; set; }
        /// <summary>
        /// 公司描述
        /// </summary>
        public string CompanyDesc { get; set; }
        /// <summary>
        /// Redis 链接
        /// </summary>
        public string RedisConn { get; set; }

    }
}
