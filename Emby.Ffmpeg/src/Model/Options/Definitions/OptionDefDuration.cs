using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// A duration option; default and bounds are in seconds (or TimeSpans); a value is written in seconds.
    /// </summary>
    public class OptionDefDuration : OptionDefBase
    {
        public OptionDefDuration(string key, string description, OptionDuration? defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, OptionDuration? min = null, OptionDuration? max = null, string defaultValueText = null)
            : base(key, description, flags)
        {
            DefaultValue = defaultValue;
            DefaultValueText = defaultValueText;
            Min = min;
            Max = max;
        }

        public OptionDuration? DefaultValue { get; }

        public OptionDuration? Min { get; }

        public OptionDuration? Max { get; }

        /// <summary>
        /// The text ffmpeg shows for the default.
        /// </summary>
        public string DefaultValueText { get; }
    }
}
