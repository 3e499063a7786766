using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// A frame rate option (num/den or a rate name).
    /// </summary>
    public class OptionDefVideoRate : OptionDefBase
    {
        public OptionDefVideoRate(string key, string description, string defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, Rational? min = null, Rational? max = null, string defaultValueText = null)
            : base(key, description, flags)
        {
            DefaultValue = defaultValue;
            DefaultValueText = defaultValueText;
            Min = min;
            Max = max;
        }

        public string DefaultValue { get; }

        public Rational? Min { get; }

        public Rational? Max { get; }

        /// <summary>
        /// The text ffmpeg shows for the default.
        /// </summary>
        public string DefaultValueText { get; }
    }
}
