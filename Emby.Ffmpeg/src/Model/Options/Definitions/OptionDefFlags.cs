using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// A flags option; its value is the flag names joined with '+' (such as "a+b").
    /// </summary>
    public class OptionDefFlags : OptionDefBase
    {
        public OptionDefFlags(string key, string description, string defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, FlagValueCollection values = null, string defaultValueText = null, string unit = null)
            : base(key, description, flags)
        {
            DefaultValue = defaultValue;
            DefaultValueText = defaultValueText;
            Unit = unit;
            Values = values ?? new FlagValueCollection();
        }

        public string DefaultValue { get; }

        public FlagValueCollection Values { get; }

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
