using System;
using System.Linq;
using System.Reflection;
using MelnoLia.SDKPrinters.Enums;

namespace MelnoLia.SDKPrinters.Utils
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The attribute on the enum member of this value. Where several names share the value,
        /// the first of them that carries the attribute is taken.
        /// </summary>
        public static T GetAttribute<T>(this Enum value) where T : Attribute
        {
            return value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => Equals(f.GetValue(null), value))
                .Select(f => f.GetCustomAttribute<T>())
                .FirstOrDefault(a => a != null);
        }

        /// <summary>
        /// The localized description of the value, or its name when it has none.
        /// </summary>
        public static string GetText(this Enum value)
        {
            return value.GetAttribute<LocalizedDescriptionAttribute>()?.Description ?? value.ToString();
        }
    }
}
