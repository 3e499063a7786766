/*
 * Describes an unsigned 64-bit option; its default and bounds are null when not given.
 */
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// An unsigned 64 bit integer option.
    /// </summary>
    public class OptionDefUInt64 : OptionDefBase
    {
        public OptionDefUInt64(string key, string description, ulong? defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, ulong? min = null, ulong? max = null, string defaultValueText = null)
            : base(key, description, flags)
        {
            DefaultValue = defaultValue;
            DefaultValueText = defaultValueText;
            Min = min;
            Max = max;
        }

        /// <summary>
        /// Formatting is inherited, so a value up to 18446744073709551615 is written in invariant
        /// digits. No negative value such as -1 fits this type.
        /// </summary>
        public ulong? DefaultValue { get; }

        public ulong? Min { get; }

        public ulong? Max { get; }

        /// <summary>
        /// The text ffmpeg shows for the default.
        /// </summary>
        public string DefaultValueText { get; }
    }
}
