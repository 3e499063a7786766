/*
 * TypeConverter for integers that accepts text with separators and shows numbers with group
 * separators, so its own output parses back: 6875 shows as "6,875" under en-US, and "6,875" reads
 * back as 6875.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Emby.TV.Dtv.Model.Tuning.TypeConverters
{
    public class IntegerConverter : TypeConverter
    {
        #region Overrides of TypeConverter

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(int) || sourceType == typeof(string);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(int) || destinationType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var stringValue = value as string;
            if (stringValue != null)
            {
                //remove any thousand or decimal separators
                var groupSeparator = NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
                if (!String.IsNullOrEmpty(groupSeparator)) stringValue = stringValue.Replace(groupSeparator, String.Empty);
                // Then strips ".", ",", ";" and ":" and trims, so these are dropped rather than
                // read as a decimal point: "12.5" becomes 125.
                stringValue = StringExtensions.RemoveAndTrim(stringValue, ".",",", ";", ":");
                // Parses with the current culture; empty or non-numeric text throws
                // FormatException, and values outside Int32 throw OverflowException.
                return Int32.Parse(stringValue);
            }

            // Non-string input goes to the base converter.
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Long values are formatted here as well, though CanConvertFrom and CanConvertTo
                // name only int and string.
                if (value is long)
                {
                    return String.Format("{0:N0}", (long)value);
                }

                if (value is int)
                {
                    return String.Format("{0:N0}", (int)value);
                }

                return value.ToString();
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
        #endregion
}
