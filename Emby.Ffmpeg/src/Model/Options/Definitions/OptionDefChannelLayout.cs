using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// A channel layout option.
    /// </summary>
    public class OptionDefChannelLayout : OptionDefBase
    {
        public OptionDefChannelLayout(string key, string description, string defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, string defaultValueText = null)
            : base(key, description, flags)
        {
            DefaultValue = defaultValue;
            DefaultValueText = defaultValueText;
        }

        public string DefaultValue { get; }

        /// <summary>
        /// The text ffmpeg shows for the default.
        /// </summary>
        public string DefaultValueText { get; }
    }
}
