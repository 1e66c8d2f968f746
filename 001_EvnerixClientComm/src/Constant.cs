/*
 * Turns a project id and an info string into a 16-character uppercase key, using MD5 of the id, a
 * ";" separator and the info.
 */
namespace Evnerix.Client.Comm
{
    public class Constant
    {
        #region Serial number generator
        public static string GetLinsenceKeyStr(int projectId, string strInfo)
        {
            string result = "";
            string indexinfo = "";

            indexinfo = projectId + ";";

            result = MD5Helper.Get32MD5(indexinfo + strInfo);

            // Keeps hex characters 0-3, 8-11, 16-19 and 24-27 of the 32-character digest.
            result = result.Substring(0, 4) + result.Substring(8, 4) + result.Substring(16, 4) + result.Substring(24, 4);
            result = result.ToUpper();

            return result;
        }
        #endregion
    }
}
