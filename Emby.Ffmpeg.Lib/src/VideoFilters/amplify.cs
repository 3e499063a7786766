/*
 * Describes the amplify video filter to the filter layer: three video inputs named main, add and
 * remove, one default output, and seven options covering radius, factor, threshold, tolerance, the
 * low and high limits, and planes. The constructor passes true for slice threading and timeline
 * support and false for commands, matching the constants. Typed properties read and write the base
 * Options store using the same keys as the definitions.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Amplify changes between successive video frames
    /// </summary>
    [Serializable]
    public sealed class amplify : VideoFilterBase
    {
        /// <summary>
        /// Flags marking every option as a video filtering parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "amplify";
        private const string ConstDescription = "Amplify changes between successive video frames";
        /// <summary>
        /// Three named input pins in the fixed order main, add, remove, each accepting
        /// AllColorFormats; the array is static, so all instances share it.
        /// </summary>
        private static readonly Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs =
        {
            new Model.Features.Filters.Pins.VideoInputPin("main", 0, AllColorFormats),
            new Model.Features.Filters.Pins.VideoInputPin("add", 0, AllColorFormats),
            new Model.Features.Filters.Pins.VideoInputPin("remove", 0, AllColorFormats),
        };
        private static readonly Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs =
        {
            new Model.Features.Filters.Pins.VideoOutputPin("default", 0, AllColorFormats)
        };
        /// <summary>
        /// Slice threading and timeline are enabled for this filter, unlike the other filters here,
        /// whose three constants are all false.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("radius", "Set radius", 2, ConstFlags1),
            new OptionDefFloat("factor", "Set factor", 2, ConstFlags1),
            new OptionDefFloat("threshold", "Set threshold", 10, ConstFlags1),
            new OptionDefFloat("tolerance", "Set tolerance", 0, ConstFlags1),
            new OptionDefFloat("low", "Set low limit for amplification", 65535, ConstFlags1),
            new OptionDefFloat("high", "Set high limit for amplification", 65535, ConstFlags1),
            new OptionDefFlags("planes", "Set what planes to filter", null, ConstFlags1)
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="amplify"/> class.
        /// </summary>
        public amplify() : base(
            ConstKey,
            ConstDescription,
            ConstInputs,
            ConstOutputs,
            true,
            true,
            false,
            OptionDefinitions)
        {

        }

        /// <summary>
        /// Set radius
        /// </summary>
        [Description("Set radius")]
        [DefaultValue(2)]
        public int? radius
        {
            // Radius is an integer option with a default of 2, and its definition sets no minimum
            // or maximum.
            get { return Options.Int["radius"]; }
            set { Options.Int["radius"] = value; }
        }

        /// <summary>
        /// Set factor
        /// </summary>
        [Description("Set factor")]
        [DefaultValue(2)]
        public float? factor
        {
            // Factor and the other float options go through the float store; the definition gives
            // factor a default of 2.
            get { return Options.Float["factor"]; }
            set { Options.Float["factor"] = value; }
        }

        /// <summary>
        /// Set threshold
        /// </summary>
        [Description("Set threshold")]
        [DefaultValue(10)]
        public float? threshold
        {
            get { return Options.Float["threshold"]; }
            set { Options.Float["threshold"] = value; }
        }

        /// <summary>
        /// Set tolerance
        /// </summary>
        [Description("Set tolerance")]
        [DefaultValue(0)]
        public float? tolerance
        {
            // Tolerance defaults to 0, while threshold defaults to 10.
            get { return Options.Float["tolerance"]; }
            set { Options.Float["tolerance"] = value; }
        }

        /// <summary>
        /// Set low limit for amplification
        /// </summary>
        [Description("Set low limit for amplification")]
        [DefaultValue(65535)]
        public float? low
        {
            // Low and high both default to 65535 in their definitions.
            get { return Options.Float["low"]; }
            set { Options.Float["low"] = value; }
        }

        /// <summary>
        /// Set high limit for amplification
        /// </summary>
        [Description("Set high limit for amplification")]
        [DefaultValue(65535)]
        public float? high
        {
            get { return Options.Float["high"]; }
            set { Options.Float["high"] = value; }
        }

        /// <summary>
        /// Set what planes to filter
        /// </summary>
        [Description("Set what planes to filter")]
        [DefaultValue(null)]
        public string planes
        {
            // Planes is defined as an OptionDefFlags with a null default, but this property keeps
            // it as text in the string store.
            get { return Options.String["planes"]; }
            set { Options.String["planes"] = value; }
        }
    }
}
