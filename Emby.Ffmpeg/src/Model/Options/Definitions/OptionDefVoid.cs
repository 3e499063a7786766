using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// A switch without a value (such as -y): written when set to true, left out otherwise.
    /// </summary>
    public class OptionDefVoid : OptionDefBase
    {
        public OptionDefVoid(string key, string description, AvOptionFlags flags = AvOptionFlags.None)
            : base(key, description, flags)
        {
        }

        /// <summary>
        /// The form with a (never used) default, as the option groups declare some switches.
        /// </summary>
        public OptionDefVoid(string key, string description, bool? defaultValue, string defaultValueText, AvOptionFlags flags)
            : base(key, description, flags)
        {
        }

        public override bool IsSwitch => true;
    }
}
