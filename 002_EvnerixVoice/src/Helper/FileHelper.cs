/*
 * Reads a UTF-8 JSON file into T and writes a JSON string back over a file that already exists.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.Json;
using Newtonsoft.Json;
using System.IO;
using System.Text;

namespace Evnerix.Voice.Helper
{
    /// <summary>
    /// The file helper
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class FileHelper<T>
    {
        /// <summary>
        /// 读取json文件
        /// </summary>
        /// <param name="_jsonPath"></param>
        /// <returns></returns>
        public static T ReadJsonData(string _jsonPath)
        {
            string context = File.ReadAllText(_jsonPath, Encoding.UTF8);
            return JsonConvert.DeserializeObject<T>(context);
        }

        /// <summary>
        /// 将实体写入文件
        /// </summary>
        /// <param name="_jsonPath"></param>
        /// <param name="context"></param>
        public static void WriteJsonData(string _jsonPath, string context)
        {
            // A missing file is not created; the call simply returns, so the caller gets no sign
            // that nothing was saved.
            if (File.Exists(_jsonPath))
            {
                // 写json到文件
                FileStream fileStream = new FileStream(_jsonPath, FileMode.Truncate);
                byte[] bytes = Encoding.UTF8.GetBytes(context);
                fileStream.Write(bytes, 0, bytes.Length);
                fileStream.Flush();
                fileStream.Close();
            }

        }
    }
}
