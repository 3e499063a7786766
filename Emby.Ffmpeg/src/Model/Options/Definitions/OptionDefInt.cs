using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// An integer option.
    /// </summary>
    public class OptionDefInt : OptionDefBase
    {
        public OptionDefInt(string key, string description, int? defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, int? min = null, int? max = null, string defaultValueText = null, string unit = null)
            : base(key, description, flags)
        {
            DefaultValue = defaultValue;
            DefaultValueText = defaultValueText;
            Unit = unit;
            Min = min;
            Max = max;
        }

        public int? DefaultValue { get; }

        public int? Min { get; }

        public int? Max { get; }

        /// <summary>
        /// The text ffmpeg shows for the default.
        /// </summary>
        public string DefaultValueText { get; }

        /// <summary>
        /// The name ffmpeg groups the option\'s named constants under.
        /// </summary>
        public string Unit { get; }
    }
}
