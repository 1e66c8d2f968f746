namespace Evnerix.Voice
{
    /// <summary>
    /// Filled from the JSON in the "Config" environment variable. RedisConn opens the Redis client,
    /// and Url prefixes the license-check request.
    /// </summary>
    public class BaseConfig
    {
        /// <summary>
        /// 当前上报系统地址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public int ProjectId { get; set;}
        /// <summary>
        /// 工厂名称
        /// </summary>
        public string CompanyDesc { get; set;}
        /// <summary>
        /// 分部
        /// </summary>
        public string Factory { get; set;}
        /// <summary>
        /// Redis连接地址
        /// </summary>
        public string RedisConn { get; set; }
        /// <summary>
        /// 模块
        /// </summary>
        public int Module { get; set;}
    }
}
