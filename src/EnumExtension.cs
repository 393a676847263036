/*
 * Turns an enum value into display text by looking up, through reflection, the field named by the
 * value. It returns that field's first DescriptionAttribute text, or the member name when the
 * field has no such attribute.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace FENBEVO.IDBCommon
{
    public static class EnumExtension
    {
        /// <summary>
        /// 获取枚举的Description
        /// </summary>
        /// <param name="value">枚举</param>
        /// <returns></returns>
        public static string ToDescription(this Enum value)
        {
            string result = string.Empty;

            DescriptionAttribute[] attr = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attr != null && attr.Length > 0)
            {
                result = attr[0].Description;
            }
            else
            {
                result = value.ToString();
            }

            return result;
        }
    }
}
