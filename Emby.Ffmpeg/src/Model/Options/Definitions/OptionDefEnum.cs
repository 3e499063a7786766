using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// An integer option with named constants. A value is written by its constant's name when it
    /// has one (from the values, else from the enum type), else as the number.
    /// </summary>
    public class OptionDefEnum : OptionDefInt
    {
        public OptionDefEnum(string key, string description, int? defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, int? min = null, int? max = null, Type type = null, EnumValueCollection values = null, string defaultValueText = null, string unit = null)
            : base(key, description, defaultValue, flags, min, max, defaultValueText, unit)
        {
            EnumType = type;
            Values = values ?? new EnumValueCollection();
        }

        public Type EnumType { get; }

        public EnumValueCollection Values { get; }

        public override string FormatValue(object value)
        {
            if (value is int number && Values.TryGetValue(number, out var item))
            {
                return item.Name;
            }

            // Without a list of constants, the C# enum the option was declared with names them.
            if (value is int enumNumber && Values.Count == 0 && EnumType != null && EnumType.IsEnum && Enum.IsDefined(EnumType, enumNumber))
            {
                return Enum.GetName(EnumType, enumNumber);
            }

            return base.FormatValue(value);
        }
    }
}
