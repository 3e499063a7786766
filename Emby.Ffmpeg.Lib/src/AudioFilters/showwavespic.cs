/*
 * Describes the showwavespic filter as data for the shared AudioFilterBase: a key and description,
 * one audio input pin limited to the S16 sample format, one video output pin offering bgra or
 * bgr24, three feature flags, and a static table of option definitions, all handed to the base
 * constructor. Each public property then reads or writes one entry in the base class's typed
 * Options collections under the same string key as its definition, so a key renamed in one place
 * must be renamed in the other. Enum-typed properties store their value as a nullable int.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Implements the showwavespic audio filter, producing a single picture visualization of multichannel waveforms
    /// </summary>
    [Serializable]
    public sealed class showwavespic
        : AudioFilterBase
    {
        /// <summary>
        /// Every option definition and every enum value in the table below carries this same flag
        /// combination.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        // General filtering info
        private const string ConstKey = "showwavespic";
        /// <summary>
        /// The key and description are passed to the base constructor as its first two arguments,
        /// ahead of the pin arrays.
        /// </summary>
        private const string ConstDescription = "Convert input audio to a video output single picture";

        // Input/Output
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[] {SampleFormats.S16})
        };

        /// <summary>
        /// The output pin lists two colour formats while the input pin accepts a single sample
        /// format.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[] {ColorFormats.bgra, ColorFormats.bgr24})
        };

        // Feature support
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Slice threading, timeline and command support are passed to the base constructor
        /// positionally, right after the pins, in that order, so swapping arguments there would
        /// silently swap these capabilities.
        /// </summary>
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Default constructor
        /// </summary>
        public showwavespic()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Our OptionDefinitions, one per Option
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDefImageSize("size", "set video size", null, ConstFlags1),
            new OptionDefImageSize("s", "set video size", null, ConstFlags1),
            new OptionDefBool("split_channels", "draw channels separately", false, false.ToString(), ConstFlags1),
            new OptionDefString("colors", "set channels colors", null, ConstFlags1),
            new OptionDefEnum("scale", "set amplitude scale", 0, ConstFlags1, 0, 3, null,
                new EnumValueCollection
                {
                    { (int) scaleEnum.lin, nameof(scaleEnum.lin), "linear", ConstFlags1 },
                    { (int) scaleEnum.log, nameof(scaleEnum.log), "logarithmic", ConstFlags1 },
                    { (int) scaleEnum.sqrt, nameof(scaleEnum.sqrt), "square root", ConstFlags1 },
                    { (int) scaleEnum.cbrt, nameof(scaleEnum.cbrt), "cubic root", ConstFlags1 },
                }),
            new OptionDefEnum("draw", "set draw mode", 0, ConstFlags1, 0, 1, null,
                new EnumValueCollection
                {
                    { (int) drawEnum.scale, nameof(drawEnum.scale), "scale pixel values for each drawn sample", ConstFlags1 },
                    { (int) drawEnum.full, nameof(drawEnum.full), "draw every pixel for sample directly", ConstFlags1 },
                }),

            new OptionDefEnum("filter", "set filter mode", 0, ConstFlags1, 0, 1, null,
                new EnumValueCollection
                {
                    { (int) filterEnum.average, nameof(filterEnum.average), "use average samples", ConstFlags1 },
                    { (int) filterEnum.peak, nameof(filterEnum.peak), "use peak samples", ConstFlags1 },
                }));

        #region Properties

        #region Options

        /// <summary>
        /// Set video size
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? size
        {
            // "size" and "s" are separate entries in Options.ImageSize with identical definitions,
            // and this class never copies a value between them, so the two can hold different
            // sizes.
            get => Options.ImageSize["size"];
            // Assigning null stores null under "size".
            set => Options.ImageSize["size"] = value;
        }

        /// <summary>
        /// Set video size
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? s
        {
            get => Options.ImageSize["s"];
            set => Options.ImageSize["s"] = value;
        }

        /// <summary>
        /// Draw channels separately
        /// </summary>
        [Description("Draw channels separately")]
        [DefaultValue(false)]
        public bool? split_channels
        {
            // The definition's default is false; because the property is nullable, callers can
            // also assign null.
            get => Options.Bool["split_channels"];
            set => Options.Bool["split_channels"] = value;
        }

        /// <summary>
        /// Set channels colors
        /// </summary>
        [Description("Set channels colors")]
        [DefaultValue(null)]
        public string colors
        {
            // The colour list is kept as a raw string, with no parsing or checking done here.
            get => Options.String["colors"];
            set => Options.String["colors"] = value;
        }

        /// <summary>
        /// Set amplitude scale
        /// </summary>
        [Description("Set amplitude scale")]
        [DefaultValue(0)]
        public scaleEnum? scale
        {
            // The int-to-enum cast is unchecked, so a stored value outside the definition's 0 to 3
            // range comes back as an undefined scaleEnum; for example, a stored 2 reads back as
            // sqrt.
            get => (scaleEnum?)Options.Int["scale"];
            // Setting cbrt stores 3, while setting null stores null instead of a number.
            set => Options.Int["scale"] = (int?)value;
        }

        /// <summary>
        /// Set draw mode
        /// </summary>
        [Description("Set draw mode")]
        [DefaultValue(0)]
        public drawEnum? draw
        {
            // The definition limits this to 0 or 1; a stored 1 reads back as full and 0 as scale.
            get => (drawEnum?)Options.Int["draw"];
            // Setting full stores 1, the ordinal matching the enum's declaration order.
            set => Options.Int["draw"] = (int?)value;
        }

        /// <summary>
        /// Set filter mode
        /// </summary>
        [Description("Set filter mode")]
        [DefaultValue(0)]
        public filterEnum? filter
        {
            // The definition range is 0 to 1, where 0 maps to average and 1 to peak, following the
            // enum's declaration order.
            get => (filterEnum?)Options.Int["filter"];
            // Setting peak stores 1, and setting null stores null.
            set => Options.Int["filter"] = (int?)value;
        }

        #endregion

        #endregion

        #region Enums

        /// <summary>
        /// Scale mode
        /// </summary>
        public enum scaleEnum
        {
            /// <summary>
            /// linear
            /// </summary>
            [Description("Linear")]
            lin,

            /// <summary>
            /// logarithmic
            /// </summary>
            [Description("Logarithmic")]
            log,

            /// <summary>
            /// square root
            /// </summary>
            [Description("Square root")]
            sqrt,

            /// <summary>
            /// cubic root
            /// </summary>
            [Description("Cubic root")]
            cbrt
        }

        /// <summary>
        /// Draw mode
        /// </summary>
        public enum drawEnum
        {
            /// <summary>
            /// scale pixel values for each drawn sample
            /// </summary>
            [Description("Scale pixel values for each drawn sample")]
            scale,

            /// <summary>
            /// draw every pixel for sample directly
            /// </summary>
            [Description("Draw every pixel for sample directly")]
            full
        }

        /// <summary>
        /// Filter mode
        /// </summary>
        public enum filterEnum
        {
            /// <summary>
            /// use average samples
            /// </summary>
            [Description("Use average samples")]
            average,

            /// <summary>
            /// use peak samples
            /// </summary>
            [Description("Use peak samples")]
            peak
        }

        #endregion
    }
}
