using System;
using System.ComponentModel;
using System.Globalization;

namespace Emby.TV.Dtv.Model.Tuning.TypeConverters
{
	public class FrequencyConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(long) || sourceType == typeof(string);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(long) || destinationType == typeof(string);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string str)
			{
				// Separators and unit suffixes are removed before parsing, so "11,778,000 Hz"
				// produced by ConvertTo reads back as 11778000, and a kHz value is scaled to Hz,
				// so "11,778 kHz" gives the same. Any other leftover text makes long.Parse throw
				// FormatException.
				var kiloHertz = str.ContainsIgnoreCase("khz");
				str = str.RemoveAndTrim(new[] { ".", ",", ";", ":", CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "khz", "kHz", "KHz", "hz", "Hz", "HZ" });
				return long.Parse(str) * (kiloHertz ? 1000 : 1);
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				// The group separator comes from the current culture, for example "11,778,000 Hz".
				if (value is long n)
					return $"{n:N0} Hz";
				return value.ToString();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
