/*
 * Turns enum values into their Description texts, which are used for the status labels and for the
 * spoken state names.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Evnerix.Voice.Helper
{
    /// <summary>
    /// 枚举帮助类
    /// </summary>
    public partial class EnumHelper
    {
        /// <summary>
        /// 枚举转换描述
        /// </summary>
        /// <param name="value"></param>
        /// <param name="em"></param>
        /// <returns></returns>
        public static string ValueToDescription(int value, Enum em)
        {
            var enumList = GetEnumToList(em);
            if (enumList == null)
            {
                return string.Empty;
            }
            else
            {
                foreach (var kv in enumList)
                {
                    // The first matching key wins; no match returns an empty string, which then
                    // leaves the state blank in the spoken sentence.
                    if (kv.Key == value)
                    {
                        return kv.Value;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 取枚举的描述信息
        /// </summary>
        /// <param name="e">带取值的枚举</param>
        /// <returns>所取得的描述文本</returns>
        public static string GetEnumDesc(Enum e)
        {
            // A value with no named member has no field: (MachineRunningStatus)6 has ToString "6",
            // so "6" is returned.
            FieldInfo EnumInfo = e.GetType().GetField(e.ToString());
            if (EnumInfo == null)
            {
                return e.ToString();
            }
            // Only a Description placed directly on the member counts; a member without one falls
            // back to its name.
            DescriptionAttribute[] EnumAttributes = (DescriptionAttribute[])EnumInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (EnumAttributes.Length > 0)
            {
                return EnumAttributes[0].Description;
            }
            return e.ToString();
        }
    }
}
