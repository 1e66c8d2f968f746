/*
 * Two lookups of an enum member's Description attribute text.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Evnerix.Voice.Helper
{
    public class EnumHelper
    {
        public static string ValueToDescription(int value, System.Enum em)
        {
            // em only supplies the enum type; for example 4 with MachineRunningStatus gives the
            // name Fault and then that member's description. A value with no named member becomes
            // an empty name, matches no field and returns "".
            string strValue = System.Enum.GetName(em.GetType(), value) ?? string.Empty;
            FieldInfo fieldInfo = em.GetType().GetField(strValue);
            if (fieldInfo == null)
                return "";
            DescriptionAttribute objDesc = fieldInfo.GetCustomAttribute(typeof(DescriptionAttribute), false) as DescriptionAttribute;
            if (objDesc != null)
                return objDesc.Description;
            return string.Empty;
        }

        public static string GetEnumDesc(System.Enum e)
        {
            // Unlike ValueToDescription, this falls back to the member name when the member has no
            // Description attribute.
            DescriptionAttribute attr = (DescriptionAttribute)Attribute.GetCustomAttribute(e.GetType().GetField(e.ToString()), typeof(DescriptionAttribute));
            return attr == null ? e.ToString() : attr.Description;
        }
    }
}
