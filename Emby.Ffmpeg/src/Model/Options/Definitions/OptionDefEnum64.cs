/*
 * Describes a 64-bit option with named constants, and writes a value by its constant's name when
 * one matches.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// A 64 bit integer option with named constants.
    /// </summary>
    public class OptionDefEnum64 : OptionDefInt64
    {
        public OptionDefEnum64(string key, string description, long? defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, long? min = null, long? max = null, Type type = null, Enum64ValueCollection values = null, string defaultValueText = null)
            : base(key, description, defaultValue, flags, min, max, defaultValueText)
        {
            EnumType = type;
            // Values is never null, so FormatValue can call TryGetValue without a null check.
            Values = values ?? new Enum64ValueCollection();
        }

        public Type EnumType { get; }

        public Enum64ValueCollection Values { get; }

        public override string FormatValue(object value)
        {
            // Only a boxed long is looked up. If 4 is named "x", then 4L gives "x", but an int 4
            // falls through and gives "4". EnumType is not consulted here.
            if (value is long number && Values.TryGetValue(number, out var item))
            {
                return item.Name;
            }

            return base.FormatValue(value);
        }
    }
}
