/*
 * Describes a 64-bit integer option whose default and bounds stay unset when they are null.
 */
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// A 64 bit integer option.
    /// </summary>
    public class OptionDefInt64 : OptionDefBase
    {
        public OptionDefInt64(string key, string description, long? defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, long? min = null, long? max = null, string defaultValueText = null)
            : base(key, description, flags)
        {
            DefaultValue = defaultValue;
            DefaultValueText = defaultValueText;
            Min = min;
            Max = max;
        }

        /// <summary>
        /// A value is written by the base FormatInvariant using the invariant culture, so
        /// 5000000000L becomes "5000000000" with no group separators.
        /// </summary>
        public long? DefaultValue { get; }

        public long? Min { get; }

        public long? Max { get; }

        /// <summary>
        /// The text ffmpeg shows for the default.
        /// </summary>
        public string DefaultValueText { get; }
    }
}
