using System;
using System.Globalization;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// The definition of one ffmpeg option: its name on the command line, its help text and its
    /// flags. Definitions are static and shared; the values live in each instance's option bag.
    /// </summary>
    public abstract class OptionDefBase
    {
        protected OptionDefBase(string key, string description, AvOptionFlags flags)
        {
            Key = key;
            Description = description;
            Flags = flags;
        }

        public string Key { get; }

        public string Description { get; }

        public AvOptionFlags Flags { get; }

        /// <summary>
        /// True for an option that is written as a bare switch, without a value.
        /// </summary>
        public virtual bool IsSwitch => false;

        /// <summary>
        /// The text that stands after the option name on the command line.
        /// </summary>
        public virtual string FormatValue(object value) => FormatInvariant(value);

        public override string ToString() => Key;

        public static string FormatInvariant(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case bool b:
                    return b ? "1" : "0";
                case float f:
                    return f.ToString("R", CultureInfo.InvariantCulture);
                case double d:
                    return d.ToString("R", CultureInfo.InvariantCulture);
                case TimeSpan t:
                    return t.TotalSeconds.ToString("0.######", CultureInfo.InvariantCulture);
                case System.Drawing.Size s:
                    return string.Format(CultureInfo.InvariantCulture, "{0}x{1}", s.Width, s.Height);
                case Enum e:
                    return Emby.Media.Common.Extensions.EnumExtensions.GetFirstAliasOrName(e);
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }
    }
}
