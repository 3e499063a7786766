/*
 * Describes a video filter with one video input and one video output, both open to every color
 * format, plus two options: a permission mode chosen from five named values and a seed for the
 * random mode. The constructor hands the fixed key, description, pins, capability switches and the
 * shared static option table to VideoFilterBase. The typed properties then read and write the base
 * class's Options store under the same keys as that table.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Set permissions for the output video frame
    /// </summary>
    [Serializable]
    public sealed class perms : VideoFilterBase
    {
        /// <summary>
        /// The same flag combination that each option entry and enum value in the table below
        /// spells out inline.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "perms";
        private const string ConstDescription = "Set permissions for the output video frame";
        /// <summary>
        /// Static pin arrays shared by all instances: one "default" pin at index 0 on each side,
        /// open to AllColorFormats, which is reached through the base class.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, AllColorFormats),
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0, AllColorFormats),
        };
        /// <summary>
        /// Capability switches go to the base constructor in this order: slice threading off,
        /// timeline on, commands off.
        /// </summary>
        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = true;
        private const Boolean ConstCommands = false;

        /// <summary>
        /// Static members, OptionDefinitions included, are initialized before any instance exists,
        /// so the table passed here is already filled; the body adds nothing.
        /// </summary>
        public perms()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
            return;
        }

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum(
                key: "mode",
                description: "select permissions mode",
                defaultValue: (int)modeEnum.none,
                flags: AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 4,
                unit: null,
                values: new EnumValueCollection
                {
                    { (Int32)modeEnum.none, "none", "do nothing", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { (Int32)modeEnum.ro, "ro", "set all output frames read-only", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { (Int32)modeEnum.rw, "rw", "set all output frames writable", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { (Int32)modeEnum.toggle, "toggle", "switch permissions", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { (Int32)modeEnum.random, "random", "set permissions randomly", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                }),
            new OptionDefInt64(
                key: "seed",
                description: "set the seed for the random mode",
                defaultValue: -1L,
                flags: AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: -1L,
                max: null),
        };

        /// <summary>
        /// Select permissions mode
        /// </summary>
        [Description("Select permissions mode")]
        [DefaultValue((Int32)modeEnum.none)]
        public modeEnum? mode
        {
            get
            {
                // A null from the store is passed back as a null modeEnum, not as none.
                var value = Options.Int["mode"];

                // The cast does no range check: a stored 2 comes back as rw, but a stored 9 would
                // come back as an unnamed modeEnum value.
                return value == null ? default(modeEnum?) : (modeEnum)value;
            }

            // Stores the enum's integer, so rw is written as 2; assigning null writes a null
            // Int32?.
            set { Options.Int["mode"] = (Int32?)value; }
        }

        /// <summary>
        /// Set the seed for the random mode
        /// </summary>
        [Description("Set the seed for the random mode")]
        [DefaultValue(-1L)]
        public Int64? seed
        {
            // Goes straight through the Int64 store with no conversion; the option table allows -1
            // and above with no upper bound, and defaults to -1.
            get { return Options.Int64["seed"]; }
            set { Options.Int64["seed"] = value; }
        }

        /// <summary>
        /// Each member's integer must equal the number paired with its name in the option table's
        /// EnumValueCollection. The table's 0 to 4 range covers exactly these five members, so
        /// renumbering one side without the other breaks the mapping.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// Do nothing
            /// </summary>
            [Description("Do nothing")]
            none = 0,

            /// <summary>
            /// Set all output frames read-only
            /// </summary>
            [Description("Set all output frames read-only")]
            ro = 1,

            /// <summary>
            /// Set all output frames writable
            /// </summary>
            [Description("Set all output frames writable")]
            rw = 2,

            /// <summary>
            /// Switch permissions
            /// </summary>
            [Description("Switch permissions")]
            toggle = 3,

            /// <summary>
            /// Set permissions randomly
            /// </summary>
            [Description("Set permissions randomly")]
            random = 4,
        }
    }
}
