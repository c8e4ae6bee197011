/*
 * A XAML markup extension that supplies every value of an enum type, for example as an
 * ItemsSource. A nullable enum type is accepted, and its underlying enum is used.
 */
using System;
using System.Windows.Markup;


namespace PrintManager.HelperClasses
{ 
    public class EnumBindingSourceExtension : MarkupExtension
    {
        private Type enumType;
        public Type EnumType
        {
            get { return this.enumType; }
            set
            {
                // Setting the same type again does nothing. A null type passes the check but makes
                // ProvideValue throw.
                if (value != this.enumType)
                {
                    if (null != value)
                    {
                        Type enumType = Nullable.GetUnderlyingType(value) ?? value;
                        if (!enumType.IsEnum)
                            throw new ArgumentException("Type must be for an Enum.");
                    }

                    this.enumType = value;
                }
            }
        }

        public EnumBindingSourceExtension() { }

        public EnumBindingSourceExtension(Type enumType)
        {
            this.EnumType = enumType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (null == this.enumType)
                throw new InvalidOperationException("The EnumType must be specified.");

            // For Nullable<T> the values of T are returned, so the array holds no null entry.
            Type actualEnumType = Nullable.GetUnderlyingType(this.enumType) ?? this.enumType;
            Array enumValues = Enum.GetValues(actualEnumType);
            return enumValues;
        }
    }
}
