/*
 * Describes a double option with an optional default and bounds. A value is written through the
 * base FormatInvariant, so 0.1 becomes "0.1" in any culture.
 */
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// A double option.
    /// </summary>
    public class OptionDefDouble : OptionDefBase
    {
        public OptionDefDouble(string key, string description, double? defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, double? min = null, double? max = null, string defaultValueText = null)
            : base(key, description, flags)
        {
            DefaultValue = defaultValue;
            DefaultValueText = defaultValueText;
            Min = min;
            Max = max;
        }

        public double? DefaultValue { get; }

        /// <summary>
        /// Null means no lower bound was given. Nothing here checks a value against Min or Max.
        /// </summary>
        public double? Min { get; }

        public double? Max { get; }

        /// <summary>
        /// The text ffmpeg shows for the default.
        /// </summary>
        public string DefaultValueText { get; }
    }
}
