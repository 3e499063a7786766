/*
 * Describes a rational option whose default and both bounds are optional Rational values. No
 * formatting is added here, so a value goes through the base FormatInvariant.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// A rational option, written as num/den.
    /// </summary>
    public class OptionDefRational : OptionDefBase
    {
        public OptionDefRational(string key, string description, Rational? defaultValue = null, AvOptionFlags flags = AvOptionFlags.None, Rational? min = null, Rational? max = null, string defaultValueText = null)
            : base(key, description, flags)
        {
            DefaultValue = defaultValue;
            DefaultValueText = defaultValueText;
            Min = min;
            Max = max;
        }

        public Rational? DefaultValue { get; }

        /// <summary>
        /// Min and Max are only stored; nothing in this class compares a value with them.
        /// </summary>
        public Rational? Min { get; }

        public Rational? Max { get; }

        /// <summary>
        /// The text ffmpeg shows for the default.
        /// </summary>
        public string DefaultValueText { get; }
    }
}
