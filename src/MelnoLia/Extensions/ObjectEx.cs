using System;
using System.Reflection;

namespace MelnoLia.Extensions
{
    /// <summary>
    ///     Extensions für Objekte
    /// </summary>
    public static class ObjectEx
    {
        #region Konvertieren / Verändern

        /// <summary>
        ///     Reflection auf angegebenen Property und einen Konvertierung zu bestimmten Typ
        ///     zBsp
        ///     Person p;
        ///     double age = p.GetPropertyValue<double>("Age");
        ///     Diese Methode verwendet generics und default bzw convert conversion.
        /// </summary>
        /// <typeparam name="T">
        ///     The type of the object to convert to.
        /// </typeparam>
        /// <param name="propertyName">
        ///     Name des Property
        /// </param>
        public static T GetPropertyValue<T>(this object obj, string propertyName)
        {
            PropertyInfo type;

            if (obj == null)
                return default(T);

            // Only public instance properties with a getter are read; an unknown name gives
            // default(T) instead of an exception.
            if ((type = obj.GetType().GetProperty(propertyName)) == null || type.GetMethod == null)
                return default(T);

            // The value must convert to T through IConvertible; an int Age read as double gives
            // 42.0, while a null value throws for a value type T.
            return (T) Convert.ChangeType(type.GetValue(obj, (object[]) null), typeof(T));
        }

        #endregion

        #region Vergleiche

        /// <summary>
        ///     Vergleich Nullchecker für Objekte
        /// </summary>
        public static bool IsNull(this object obj)
        {
            // DBNull.Value also counts as null, so empty database fields read as missing.
            return ReferenceEquals(obj, (object) null) || obj == DBNull.Value;
        }

        /// <summary>
        ///     Vergleich Not Nullchecker für Objekte
        /// </summary>
        public static bool IsNotNull(this object obj)
        {
            return !obj.IsNull();
        }

        /// <summary>
        ///     Vergleich ist das wert aus Kollektion mehr als Null
        /// </summary>
        public static bool IsMoreThenZero(this object obj)
        {
            var decimalValue = 0M;

            try
            {
                if (obj != null)
                {
                    // Numeric text such as "5" counts and is parsed with the current culture;
                    // anything Convert.ToDecimal rejects gives false instead of an exception.
                    decimalValue = Convert.ToDecimal(obj);
                    if (decimalValue > 0)
                        return true;
                }
            }
            catch 
            {
                // ignored
            }

            return false;
        }

        #endregion
    }
}
