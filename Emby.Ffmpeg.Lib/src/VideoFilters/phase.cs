/*
 * Describes a field phase-shift video filter with one input and one output pin over every color
 * format, with timeline on and slice threading off. Its only option, mode, picks one of nine
 * behaviors that the option table names with single letters. The constructor passes the fixed
 * settings and the static table to VideoFilterBase. The mode property moves the value as an
 * integer through the base class's Options store.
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
    /// Phase shift fields
    /// </summary>
    [Serializable]
    public sealed class phase : VideoFilterBase
    {
        /// <summary>
        /// The same flags as written on the mode option and on each of its values below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam;
        private const string ConstKey = "phase";
        private const string ConstDescription = "Phase shift fields";
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, AllColorFormats),
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0, AllColorFormats),
        };
        /// <summary>
        /// Passed to the base constructor in this order: slice threading off, timeline on, commands
        /// off.
        /// </summary>
        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = true;
        private const Boolean ConstCommands = false;

        /// <summary>
        /// The static option table is built before the first instance, so the base receives a
        /// filled table.
        /// </summary>
        public phase()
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
                description: "set phase mode",
                defaultValue: (int)modeEnum.AutoAnalyze,
                flags: AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam,
                min: 0,
                max: 8,
                unit: null,
                values: new EnumValueCollection
                {
                    { (Int32)modeEnum.Progressive, "p", "Progressive", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam },
                    { (Int32)modeEnum.TopFirst, "t", "Top first", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam },
                    { (Int32)modeEnum.BottomFirst, "b", "Bottom first", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam },
                    { (Int32)modeEnum.TopFirstAnalyze, "T", "Top first analyze", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam },
                    { (Int32)modeEnum.BottomFirstAnalyze, "B", "Bottom first analyze", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam },
                    { (Int32)modeEnum.Analyze, "u", "Analyze", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam },
                    { (Int32)modeEnum.FullAnalyze, "U", "Full analyze", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam },
                    { (Int32)modeEnum.Auto, "a", "Auto", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam },
                    { (Int32)modeEnum.AutoAnalyze, "A", "Auto analyze", AvOptionFlags.Filtering | AvOptionFlags.Runtime | AvOptionFlags.VideoParam },
                }),
        };

        /// <summary>
        /// Set phase mode
        /// </summary>
        [Description("Set phase mode")]
        [DefaultValue((Int32)modeEnum.AutoAnalyze)]
        public modeEnum? mode
        {
            get
            {
                // A null from the store is returned as a null modeEnum, not as the default
                // AutoAnalyze.
                var value = Options.Int["mode"];

                // A plain cast with no range check: 3 becomes TopFirstAnalyze, while a number past
                // 8 becomes an unnamed value.
                return value == null ? default(modeEnum?) : (modeEnum)value;
            }

            // Writes the enum's integer, so AutoAnalyze is stored as 8; null writes a null Int32?.
            set { Options.Int["mode"] = (Int32?)value; }
        }

        /// <summary>
        /// Member names are spelled out, but the option table pairs each integer with a one-letter
        /// name in which case matters: 1 is "t" (TopFirst) and 3 is "T" (TopFirstAnalyze). The nine
        /// integers 0 to 8 must stay equal to the table's numbers and its 0 to 8 range.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// Progressive
            /// </summary>
            [Description("Progressive")]
            Progressive = 0,

            /// <summary>
            /// Top first
            /// </summary>
            [Description("Top first")]
            TopFirst = 1,

            /// <summary>
            /// Bottom first
            /// </summary>
            [Description("Bottom first")]
            BottomFirst = 2,

            /// <summary>
            /// Top first analyze
            /// </summary>
            [Description("Top first analyze")]
            TopFirstAnalyze = 3,

            /// <summary>
            /// Bottom first analyze
            /// </summary>
            [Description("Bottom first analyze")]
            BottomFirstAnalyze = 4,

            /// <summary>
            /// Analyze
            /// </summary>
            [Description("Analyze")]
            Analyze = 5,

            /// <summary>
            /// Full analyze
            /// </summary>
            [Description("Full analyze")]
            FullAnalyze = 6,

            /// <summary>
            /// Auto
            /// </summary>
            [Description("Auto")]
            Auto = 7,

            /// <summary>
            /// Auto analyze
            /// </summary>
            [Description("Auto analyze")]
            AutoAnalyze = 8,
        }
    }
}
