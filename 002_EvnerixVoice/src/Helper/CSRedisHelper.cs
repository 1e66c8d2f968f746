using CSRedis;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Evnerix.Voice.Helper
{
    /// <summary>
    /// Redis cache helper class
    /// </summary>
    public class CSRedisHelper : CSRedisBase
    {
        public CSRedisHelper(string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// 获取CNC设备状态
        /// </summary>
        /// <returns></returns>
        public List<CNCEquipmentState> GetCNCEquipmentStates()
        {
            // Blocks on the async call by reading Result; Redis errors surface as an
            // AggregateException to the caller.
            var valuesObject = Client.HValsAsync(HashMachineInfo);
            var redisValues = valuesObject.Result;
            List<CNCEquipmentState> states = new List<CNCEquipmentState>();

            // An empty or missing hash gives an empty list, not null.
            foreach (var value in redisValues)
            {
                // A JSON "null" value adds a null entry to the list.
                states.Add(JsonConvert.DeserializeObject<CNCEquipmentState>(value));
            }
            return states;
        }
    }

    /// <summary>
    /// Owns Client. Dispose releases it once and only while IsInit is set; a second Dispose does
    /// nothing.
    /// </summary>
    public abstract class CSRedisBase : IDisposable
    {
        /// <summary>
        /// CNC设备状态的哈希键
        /// </summary>
        protected const string HashMachineInfo = "CNC_EquipmentState";

        /// <summary>
        /// The client
        /// </summary>
        protected CSRedisClient Client;

        #region 初始化

        /// <summary>
        /// 创建 Redis 客户端
        /// </summary>
        /// <param name="connectionString">Redis 链接 (BaseConfig.RedisConn)</param>
        protected CSRedisBase(string connectionString)
        {
            Client = new CSRedisClient(connectionString);
            IsInit = true;
        }

        /// <summary>
        /// Indicates whether this instance is initialized.
        /// </summary>
        private bool IsInit;

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Guards against disposing a client that was never created.
            if (!IsInit)
                return;

            Client.Dispose();
            IsInit = false;
        }
        #endregion
    }
}
