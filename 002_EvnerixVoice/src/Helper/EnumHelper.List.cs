/*
 * Turns every member of an enum type into a pair of its integer value and the description that
 * GetEnumDesc gives for it.
 */
using System;
using System.Collections.Generic;

namespace Evnerix.Voice.Helper
{
    public partial class EnumHelper
    {
        /// <summary>
        /// 枚举转换为 (值, 描述) 列表
        /// </summary>
        /// <param name="em">该枚举类型的任一值</param>
        /// <returns></returns>
        public static List<KeyValuePair<int, string>> GetEnumToList(Enum em)
        {
            var list = new List<KeyValuePair<int, string>>();
            // The em argument only supplies the type, so any member will do; a null em throws at
            // GetType, and pairs follow the order of Enum.GetValues.
            foreach (Enum value in Enum.GetValues(em.GetType()))
            {
                list.Add(new KeyValuePair<int, string>(Convert.ToInt32(value), GetEnumDesc(value)));
            }
            return list;
        }
    }
}
