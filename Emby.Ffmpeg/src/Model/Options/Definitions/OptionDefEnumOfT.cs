/*
 * Ties an enum option to a C# enum. Because the Values list stays empty, the enum's member names
 * name the values when they are formatted.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// An enum option whose named constants are the members of a C# enum.
    /// </summary>
    public class OptionDefEnum<TEnum> : OptionDefEnum where TEnum : struct, Enum
    {
        public OptionDefEnum(string key, string description, int? defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, int? min = null, int? max = null)
            : base(key, description, defaultValue, flags, min, max, typeof(TEnum))
        {
        }

        /// <summary>
        /// Convert.ToInt32 turns the member into its number, and throws OverflowException if that
        /// number does not fit in an int.
        /// </summary>
        public OptionDefEnum(string key, string description, TEnum defaultValue, AvOptionFlags flags = AvOptionFlags.None, int? min = null, int? max = null)
            : base(key, description, Convert.ToInt32(defaultValue), flags, min, max, typeof(TEnum))
        {
        }
    }
}
