/*
 * TypeConverter that shows long frequency values as grouped whole numbers with an Hz suffix and
 * passes any other value through ToString.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Emby.TV.Dtv.Model.Tuning.TypeConverters
{
    public class FrequencyConverter1 : TypeConverter
    {
        #region Overrides of TypeConverter

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(long) || sourceType == typeof(string);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(long) || destinationType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is long)
                {
                    // Formats with the current culture rather than the culture argument: 474000000
                    // becomes "474,000,000 Hz" under en-US.
                    return String.Format("{0:N0} Hz", (long)value);
                }

                // Other values, such as an int, are shown with ToString and no suffix.
                return value.ToString();
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
        #endregion
}
