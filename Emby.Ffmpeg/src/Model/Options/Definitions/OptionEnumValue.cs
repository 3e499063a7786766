/*
 * Holds one named constant of an enum or flags option as fixed value, name, description and flags,
 * none of which change after construction; ToString gives only the name.
 */
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Model.Options.Definitions
{
    /// <summary>
    /// One named constant of an enum or flags option.
    /// </summary>
    public class OptionEnumValue
    {
        /// <summary>
        /// Only value and name are required; description defaults to null and flags to None.
        /// </summary>
        public OptionEnumValue(long value, string name, string description = null, AvOptionFlags flags = AvOptionFlags.None)
        {
            Value = value;
            Name = name;
            Description = description;
            Flags = flags;
        }

        public long Value { get; }

        public string Name { get; }

        public string Description { get; }

        public AvOptionFlags Flags { get; }

        public override string ToString() => Name;
    }
}
