/*
 * Derives a 16-character uppercase serial from a project id and an info string by hashing the two
 * joined with a semicolon through MD5Helper.
 */
using Evnerix.Client.Comm;

namespace Evnerix.Client.Common
{
    public class EncryptHelper
    {
        /// <summary>
        /// 序列号：MD5("projectId;info") 的第 0-3、8-11、16-19、24-27 位，大写
        /// </summary>
        public static string GetKey(int projectId, string strInfo)
        {
            string result = MD5Helper.GetHashString(projectId + ";" + strInfo);
            // The hash string needs at least 28 characters, or Substring throws.
            result = result.Substring(0, 4) + result.Substring(8, 4) + result.Substring(16, 4) + result.Substring(24, 4);
            return result.ToUpper();
        }
    }
}
