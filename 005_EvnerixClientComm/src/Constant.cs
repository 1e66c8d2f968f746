/*
 * Returns a license key string from EncryptHelper.GetKey, given a project id and an info string.
 */
using Evnerix.Client.Common;

namespace Evnerix.Client.Comm
{
    public class Constant
    {
        public static string GetLinsenceKeyStr(int projectId, string strInfo)
        {
            return EncryptHelper.GetKey(projectId, strInfo);
        }
    }
}
