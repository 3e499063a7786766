/*
 * Gives Rational values a string form for TypeDescriptor-based display. Non-zero values show both
 * the rational and its float equivalent.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Emby.Media.Model.Types
{
	public class RationalTypeConverter : TypeConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (value is Rational)
			{
				var rational = (Rational)value;

				if (destinationType == typeof(string))
				{
					return Format(rational);
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Zero is shown by Rational's own ToString alone. Magnitudes between 0.001 and 999999 get
		/// grouped digits with up to four decimals, so 29.97003 shows as 29.97. Other values use up
		/// to ten significant digits.
		/// </summary>
		public static string Format(Rational rational)
		{
			if (rational != 0)
			{
				var floatEquiv = (float)rational;
				if (Math.Abs(floatEquiv) > 0.001 && Math.Abs(floatEquiv) < 999999.0)
				{
					return string.Format("{0}   [={1:###,##0.####}]", rational, floatEquiv);
				}

				return string.Format("{0}   [={1:G10}]", rational, floatEquiv);
			}

			return rational.ToString();
		}
	}
}
