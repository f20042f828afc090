using System;
using System.Reflection;

namespace BrineRia.Model
{
    public static class StringEnum
    {
        /// <summary>
        /// Returns the member of EnumType whose StringValue attribute is Value (ignoring case), or
        /// failing that the member named Value.
        /// </summary>
        public static object Parse(Type EnumType, string Value)
        {
            foreach (FieldInfo Field in EnumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var Attributes = (StringValueAttribute[])Field.GetCustomAttributes(typeof(StringValueAttribute), false);
                if (Attributes.Length > 0 && string.Equals(Attributes[0].Value, Value, StringComparison.OrdinalIgnoreCase))
                    return Field.GetValue(null);
            }
            return Enum.Parse(EnumType, Value, true);
        }
    }
}
