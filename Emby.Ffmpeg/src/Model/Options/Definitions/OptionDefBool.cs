/*
 * Describes a boolean option and its default. The default is kept as a nullable bool so that
 * having no default can be told apart from false.
 */
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// A boolean option, written as 1 or 0.
    /// </summary>
    public class OptionDefBool : OptionDefBase
    {
        public OptionDefBool(string key, string description, bool? defaultValue = null, string defaultValueText = null, AvOptionFlags flags = AvOptionFlags.None)
            : base(key, description, flags)
        {
            DefaultValue = defaultValue;
            DefaultValueText = defaultValueText;
        }

        /// <summary>
        /// Lets callers pass flags as the fourth positional argument without giving any default
        /// text.
        /// </summary>
        public OptionDefBool(string key, string description, bool? defaultValue, AvOptionFlags flags)
            : this(key, description, defaultValue, null, flags)
        {
        }

        /// <summary>
        /// The form with ffmpeg's integer default (-1 auto, 0 false, 1 true).
        /// </summary>
        public OptionDefBool(string key, string description, int defaultValue, AvOptionFlags flags)
            : this(key, description, defaultValue < 0 ? (bool?)null : defaultValue != 0, null, flags)
        {
        }

        /// <summary>
        /// Null when no default was given. With the integer constructor, -1 gives null, 0 gives
        /// false and 2 gives true.
        /// </summary>
        public bool? DefaultValue { get; }

        public string DefaultValueText { get; }
    }
}
