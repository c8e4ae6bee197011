/*
 * Provides an EnumConverter subclass for any enum type passed to its constructor; as shown, its
 * ConvertTo override returns null for every value, culture and destination type.
 */
using System;
using System.ComponentModel;
using MelnoLia.SDKPrinters.Enums;

namespace PrintManager.Converters
{
    public class EnumDescriptionTypeConverter : EnumConverter
    {
        public EnumDescriptionTypeConverter(Type type)
            : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            return null;
        }
    }
}
