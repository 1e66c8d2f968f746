/*
 * Abstract base that owns a CSRedisClient built from a connection string and names the Redis hash
 * that holds each machine's state as JSON.
 */
using CSRedis;
using System;

namespace Evnerix.Voice.Helper
{
    public abstract class CSRedisBase : IDisposable
    {
        /// <summary>
        /// 机床数据
        /// </summary>
        protected const string HashMachineInfo = "CNC_EquipmentState";
        protected CSRedisClient Client;

        /// <summary>
        /// 创建Redis客户端
        /// </summary>
        /// <param name="connectionString">Redis连接地址 (BaseConfig.RedisConn)</param>
        protected CSRedisBase(string connectionString)
        {
            // The client is created once per instance and shared by all derived reads.
            Client = new CSRedisClient(connectionString);
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
