/*
 * Fetches the VoiceTpm section when the key is "GetAppSetting"; any other key returns default(T)
 * without reading configuration.
 */
namespace Evnerix.VoiceTpm
{
    class ConfigureHelper
    {
        /// <summary>根据名称
        /// 获取配置节VoiceTpm的参数
        /// </summary>
        /// <param name="name">GetAppSetting</param>
        /// <returns></returns>
        public static T GetAppSetting<T>(string name)
        {

            switch (name)
            {
                // 获取配置节VoiceTpm
                case "GetAppSetting":

                    // Casting through object lets a generic T receive the section; a T that
                    // doesn't match the handler's type throws InvalidCastException.
                    return (T)(object)System.Configuration.ConfigurationManager.GetSection("VoiceTpm");

 
                default:
                    return default(T);
            
            }

        }

    }
}
