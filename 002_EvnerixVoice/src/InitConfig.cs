using System;
using System.IO;
using Microsoft.Extensions.Configuration;
using Evnerix.Voice.Helper;

namespace Evnerix.Voice
{
    /// <summary>
    /// The init config.
    /// </summary>
    public class InitConfig
    {
        /// <summary>
        /// Gets the temp data config entity.
        /// </summary>
        /// <returns></returns>
        public static TempData GetTempDataConfigEntity(string path)
        {
            // Throws if the file is missing; returns null for empty content.
            return FileHelper<TempData>.ReadJsonData(path);
        }

        /// <summary>
        /// Gets the base config entity.
        /// </summary>
        /// <returns></returns>
        public static BaseConfig GetBaseConfigEntity()
        {
            // Each call re-reads appsettings.json, so this makes four separate file loads.
            var url = ConfigureHelper.GetAppSetting<string>("App:Url");
            // A missing or non-numeric ProjectId becomes 0.
            var projectId = ConfigureHelper.GetAppSetting<int>("App:ProjectId");
            var companyDesc = ConfigureHelper.GetAppSetting<string>("App:CompanyDesc");
            var redisConn = ConfigureHelper.GetAppSetting<string>("App:RedisConn");
            return new BaseConfig { Url = url, ProjectId = projectId, CompanyDesc = companyDesc, RedisConn = redisConn };
        }

        /// <summary>
        /// Gets the linsence.
        /// </summary>
        /// <returns></returns>
        public static string GetLinsence(string path)
        {
            // Throws if the file is missing. Trim removes trailing newlines so that comparisons
            // are exact.
            string fileValue = File.ReadAllText(path);
            return fileValue.Trim();
        }
    }
}
