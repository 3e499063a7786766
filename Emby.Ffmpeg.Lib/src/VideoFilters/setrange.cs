/*
 * Describes the setrange video filter as a fixed set of metadata handed to VideoFilterBase: key,
 * description, one input pin and one output pin accepting every color format, three feature flags
 * and the option definitions. The static constructor runs before any instance constructor, so
 * OptionDefinitions is already built and shared when each instance passes it to the base. The
 * range property is a typed view over the integer "range" entry in Options.Int, cast to and from
 * the nullable rangeEnum.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>Force color range for the output video frame.</summary>
    /// <seealso cref="VideoFilterBase" />
    [Serializable]
#pragma warning disable CA1815 // Override equals and operator equals on value types
    public sealed class setrange : VideoFilterBase
#pragma warning restore CA1815 // Override equals and operator equals on value types
    {
        /* AvOptionDef flags */
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /* Filter Metadata */
        private const string ConstKey = "setrange";
        private const string ConstDescription = "Force color range for the output video frame";

        /// <summary>
        /// A single pin at index 0 with AllColorFormats, so this filter adds no pixel-format
        /// constraint on its input; the output pin mirrors it.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            // [ 0] = Source #0 (default)
            new VideoInputPin("default", 0, AllColorFormats)
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            // [ 0] = Sink #0 (default)
            new VideoOutputPin("default", 0, AllColorFormats)
        };

        /// <summary>
        /// These three flags go to the base constructor in this order; all false means no slice
        /// threading, no timeline support and no runtime commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        static setrange()
        {
            // Defines "range" with default -1, limits -1 to 2 and no enum type; several names
            // share one value, e.g. "tv", "mpeg" and "limited" all store 1.
            OptionDefinitions = new OptionDefCollection
            {
                new OptionDefEnum("range", "select color range", -1, ConstFlags1, -1, 2, null, new EnumValueCollection
                {
                    { -1, "auto", "keep the same color range", ConstFlags1 },
                    { 0, "unspecified", null, ConstFlags1 },
                    { 0, "unknown", null, ConstFlags1 },
                    { 1, "limited", null, ConstFlags1 },
                    { 1, "tv", null, ConstFlags1 },
                    { 1, "mpeg", null, ConstFlags1 },
                    { 2, "full", null, ConstFlags1 },
                    { 2, "pc", null, ConstFlags1 },
                    { 2, "jpeg", null, ConstFlags1 }
                })
            };
        }

        /// <summary>Initializes a new instance of the <see cref="setrange" /> class.</summary>
        public setrange()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>Gets the options definition.</summary>
        /// <value>The options.</value>
        public static OptionDefCollection OptionDefinitions { get; }

        /* AVOption Enums */
        /// <summary>range</summary>
        public enum rangeEnum
        {
#pragma warning disable SA1602 // Enumeration items should be documented
            /// <summary>
            /// Matches the option default of -1, so an untouched filter keeps the input color
            /// range.
            /// </summary>
            [Description("Keep the same color range")]
            auto = -1,

            [Description("The unspecified value")]
            unspecified = 0,

            [Description("The unknown value")]
            unknown = 0,

            /// <summary>
            /// Because limited, tv and mpeg share the value 1, converting 1 back to a name may
            /// yield any of the three.
            /// </summary>
            [Description("The limited value")]
            limited = 1,

            [Description("The tv value")]
            tv = 1,

            [Description("The mpeg value")]
            mpeg = 1,

            [Description("The full value")]
            full = 2,

            [Description("The pc value")]
            pc = 2,

            [Description("The jpeg value")]
            jpeg = 2,
#pragma warning restore SA1602 // Enumeration items should be documented
        }

        /* AVOption members */
        /// <summary>Gets or sets or sets the value to the range option.
        /// select color range.</summary>
        /// <value>The range.</value>
        [DefaultValue(-1)]
        [Description("Select color range")]
        public rangeEnum? range
        {
            // A null stored value casts to a null enum; an integer outside the defined members
            // still casts, giving an unnamed enum value.
            get => (rangeEnum?)this.Options.Int["range"];
            // Null passes through as a null int, and the enum's numeric value is what gets stored.
            set => this.Options.Int["range"] = (int?)value;
        }
    }
}
