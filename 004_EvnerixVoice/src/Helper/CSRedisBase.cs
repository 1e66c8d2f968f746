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
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
