/*
 * Describes the constant-framerate video filter to the option model. One video input pin, one
 * video output pin, three capability flags and a static table of four option definitions go to the
 * VideoFilterBase constructor. Typed nullable properties then read and write named entries in the
 * inherited Options store, each using the same key string as its definition. The round and
 * eof_action properties store plain integers and convert them to and from nested enums. Those
 * enums use the same numbers as the enumeration entries in the table.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Force constant framerate
    /// </summary>
    [Serializable]
    [SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1313:Parameter names must begin with lower-case letter", Justification = "Parameter name maps to the mediainfo")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "double", Justification = "Parameter name maps to the mediainfo")]
    public sealed class fps : VideoFilterBase
    {
        /// <summary>
        /// Every option definition and enumeration entry below is tagged with this combination of
        /// Filtering and VideoParam.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "fps";
        private const string ConstDescription = "Force constant framerate";
        /// <summary>
        /// Defines one video input and one video output, both named default at index 0 and both
        /// accepting the base class's AllColorFormats set. The arrays are static, so every instance
        /// shares them.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// These three booleans reach the base constructor by position, after the pin arrays, in
        /// the order slice threading, timeline, commands. Because all three are bool, a swapped
        /// argument still compiles. Here all three are false.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="fps" /> class.
        /// </summary>
        public fps()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString(ConstKey, "A string describing desired output framerate", null, ConstFlags1),
            new OptionDefDouble("start_time", "Assume the first PTS should be this value.", double.MaxValue, ConstFlags1, double.MinValue, double.MaxValue),
            new OptionDefEnum("round", "set rounding method for timestamps", 5, ConstFlags1, 0, 5, null, new EnumValueCollection
            {
                { 0, "zero", "round towards 0", ConstFlags1 },
                { 1, "inf", "round away from 0", ConstFlags1 },
                { 2, "down", "round towards -infty", ConstFlags1 },
                { 3, "up", "round towards +infty", ConstFlags1 },
                { 5, "near", "round to nearest", ConstFlags1 }
            }),
            new OptionDefEnum("eof_action", "action performed for last frame", 0, ConstFlags1, 0, 1, null, new EnumValueCollection
            {
                { 0, "round", "round similar to other frames", ConstFlags1 },
                { 1, "pass", "pass through last frame", ConstFlags1 }
            }),
        };

        /// <summary>
        /// Gets or sets 'start_time'.
        /// Assume the first PTS should be this value.
        /// </summary>
        [Description("Assume the first PTS should be this value.")]
        [DefaultValue(double.MaxValue)]
        public double? start_time
        {
            // Returns the nullable double stored under start_time, a key that must match the
            // definition's name. The definition allows the full double range and declares
            // double.MaxValue as its default, which the DefaultValue attribute repeats.
            get
            {
                return this.Options.Double["start_time"];
            }

            set
            {
                this.Options.Double["start_time"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'round'.
        /// set rounding method for timestamps
        /// </summary>
        [Description("Set rounding method for timestamps")]
        [DefaultValue(roundEnum.near)]
        public roundEnum? round
        {
            // Reads the integer under round and casts it to roundEnum, keeping null as null; for
            // example a stored 5 comes back as near and a stored 2 as down.
            get
            {
                var value = this.Options.Int["round"];
                return !value.HasValue ? (roundEnum?)null : (roundEnum)value;
            }

            // Writes the enum back as its integer, so up is stored as 3 and null is passed through
            // unchanged. The definition's range is 0 to 5 with no entry for 4, matching the gap in
            // roundEnum.
            set
            {
                this.Options.Int["round"] = !value.HasValue ? (int?)null : (int)value;
            }
        }

        /// <summary>
        /// Gets or sets 'eof_action'.
        /// action performed for last frame
        /// </summary>
        [Description("Action performed for last frame")]
        [DefaultValue(eof_actionEnum.round)]
        public eof_actionEnum? eof_action
        {
            // Uses the same int-to-enum conversion as round: 0 reads as round, 1 as pass, and null
            // stays null. The definition limits the value to 0 through 1, with 0 as the default.
            get
            {
                var value = this.Options.Int["eof_action"];
                return !value.HasValue ? (eof_actionEnum?)null : (eof_actionEnum)value;
            }

            // Stores pass as 1 and round as 0, or null when no value is given.
            set
            {
                this.Options.Int["eof_action"] = !value.HasValue ? (int?)null : (int)value;
            }
        }

        /// <summary>
        /// Rounding method for timestamps
        /// </summary>
        public enum roundEnum
        {
            /// <summary>
            /// Round towards 0
            /// </summary>
            [Description("Round towards 0")]
            zero = 0,

            /// <summary>
            /// Round away from 0
            /// </summary>
            [Description("Round away from 0")]
            inf = 1,

            /// <summary>
            /// Round towards -infty
            /// </summary>
            [Description("Round towards -infty")]
            down = 2,

            /// <summary>
            /// Round towards +infty
            /// </summary>
            [Description("Round towards +infty")]
            up = 3,

            /// <summary>
            /// Round to nearest
            /// </summary>
            [Description("Round to nearest")]
            near = 5,
        }

        /// <summary>
        /// Action performed for last frame
        /// </summary>
        public enum eof_actionEnum
        {
            /// <summary>
            /// Round similar to other frames
            /// </summary>
            [Description("Round similar to other frames")]
            round = 0,

            /// <summary>
            /// Pass through last frame
            /// </summary>
            [Description("Pass through last frame")]
            pass = 1,
        }
    }
}
