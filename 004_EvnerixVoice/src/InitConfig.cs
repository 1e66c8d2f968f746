/*
 * Loads the rule file, the machine-name mapping and the license text from files, and the base
 * settings from the Config environment variable, parsing the JSON ones with Newtonsoft.Json.
 */
using Newtonsoft.Json;
using Evnerix.Voice.Helper;

namespace Evnerix.Voice
{
    public class InitConfig
    {
        public static TempData GetTempDataConfigEntity(string path)
        {
            var content = FileHelper<string>.ReadJsonData(path);
            // A missing file throws from ReadJsonData; a file holding the JSON literal null gives
            // a null entity.
            var entity = JsonConvert.DeserializeObject<TempData>(content);
            return entity;
        }

        public static BaseConfig GetBaseConfigEntity()
        {
            // The variable is decoded twice: GetAppSetting first turns its JSON into a string, and
            // that string is then parsed as BaseConfig. A missing variable leaves content null.
            var content = ConfigureHelper.GetAppSetting<string>("Config");
            var entity = JsonConvert.DeserializeObject<BaseConfig>(content);
            return entity;
        }

        public static string GetLinsence(string path)
        {
            // Returned as read, with line breaks removed and no JSON parsing.
            var content = FileHelper<string>.ReadJsonData(path);
            return content;
        }

        public static MachineMapping GetMapping(string path)
        {
            var content = FileHelper<string>.ReadJsonData(path);
            var entity = JsonConvert.DeserializeObject<MachineMapping>(content);
            return entity;
        }

    }
}
