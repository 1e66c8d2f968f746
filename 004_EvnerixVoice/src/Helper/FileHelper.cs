/*
 * Reads a whole file as UTF-8 into one string and writes a string over a file.
 */
using System;
using System.IO;
using System.Text;

namespace Evnerix.Voice.Helper
{
    public class FileHelper<T>
    {
        public static T ReadJsonData(string _jsonPath)
        {
            //运行时修改了json文件，需要重新读取json文件
            if (!File.Exists(_jsonPath))
            {
                // The file is reopened on every call, so edits made while the program runs are
                // picked up.
                throw new Exception($"找不到{_jsonPath}文件");
            }
            using StreamReader sr = new StreamReader(_jsonPath, Encoding.UTF8);
            String line;
            StringBuilder _StringBuilder = new StringBuilder();
            // Lines are joined without separators, so line breaks vanish; JSON still parses, but
            // text spread over several lines runs together.
            while ((line = sr.ReadLine()) != null)
            {
                _StringBuilder.Append(line);
            }
            // The double cast only succeeds when T is string; any other T throws
            // InvalidCastException.
            return (T)(object)_StringBuilder.ToString();
        }

        public static void WriteJsonData(string _jsonPath, string context)
        {
            //Create or write file
            using FileStream fs = new FileStream(_jsonPath, FileMode.Create);
            using StreamWriter fileSw = new StreamWriter(fs);
            // FileMode.Create replaces existing content, and the writer uses StreamWriter's
            // default UTF-8 encoding without a byte order mark.
            fileSw.Write(context);
            fileSw.Flush();
        }
    }
}
