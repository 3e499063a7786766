/*
 * Converts between enum values and the text of their Description attributes, falling back to the
 * member name when a member has no description. GetValue scans every enum value and compares its
 * description, so lookup is linear and the first value whose description or name matches wins.
 * ConvertFrom maps text to an enum value but maps an enum value to its description string.
 * ConvertTo reads value.GetType() first, so a null value throws.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Emby.TV.Dtv.Model.Tuning.TypeConverters
{
	public class EnumDescriptionTypeConverter : EnumConverter
	{
		public EnumDescriptionTypeConverter(Type type)
			: base(type)
		{
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == EnumType || sourceType == typeof(string);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == EnumType || destinationType == typeof(string);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string v)
			{
				return GetValue(v);
			}
			if (value?.GetType() == EnumType)
			{
				return GetDescription(value);
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			Type type = value.GetType();
			if (type == typeof(string) && destinationType == EnumType)
			{
				return GetValue((string)value);
			}
			if (type == EnumType && destinationType == typeof(string))
			{
				return GetDescription(value);
			}
			throw new ArgumentException("Type converting from not supported: " + type.FullName);
		}

		public string GetDescription(object en)
		{
			// An undefined value, or a combination of flags, has a ToString that names no single
			// member. GetMember then finds nothing, and the numeric or comma-joined text is
			// returned.
			MemberInfo[] memInfo = EnumType.GetMember(en.ToString());
			if (memInfo != null && memInfo.Length > 0)
			{
				object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (attrs != null && attrs.Length > 0)
				{
					return ((DescriptionAttribute)attrs[0]).Description;
				}
			}
			return en.ToString();
		}

		public object GetValue(string description)
		{
			Array values = Enum.GetValues(EnumType);
			foreach (object value in values)
			{
				if (GetDescription(value) == description)
				{
					return value;
				}
			}

			throw new ArgumentOutOfRangeException("description",
				"Argument description must match a Description attribute on an enum value of " + EnumType.FullName);
		}
	}
}
