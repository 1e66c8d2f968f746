/*
 * Reads one key from appsettings.json in the current working directory, rebuilding the
 * configuration on each call; a missing file or key returns default(T).
 */
using Microsoft.Extensions.Configuration;
using System.IO;

namespace Evnerix.Voice.Helper
{
    public class ConfigureHelper
    {
        public static T GetAppSetting<T>(string name)
        {
            //配置文件准备及读取
            var builder = new ConfigurationBuilder()
            .SetBasePath(Directory.GetCurrentDirectory())
             .AddJsonFile("appsettings.json", optional: true, reloadOnChange: false); //添加配置文件

            IConfiguration config = builder.Build();
            var str = config.GetValue<T>(name);
            return str;
        }
    }
}
