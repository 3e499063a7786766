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

    /// <summary>Shear transform the input image.</summary>
    /// <seealso cref="VideoFilterBase" />
    [Serializable]
#pragma warning disable CA1815 // Override equals and operator equals on value types
    public sealed class shear : VideoFilterBase
#pragma warning restore CA1815 // Override equals and operator equals on value types
    {
        /* AvOptionDef flags */
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /* Filter Metadata */
        private const string ConstKey = "shear";
        /// <summary>
        /// Shear moves pixels off their original positions. Uncovered areas are painted with the
        /// fill colour.
        /// </summary>
        private const string ConstDescription = "Shear transform the input image";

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
        /// This is the only filter in this set that declares slice threading and timeline support,
        /// so its frames may be split across threads and it can be enabled over time ranges.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        static shear()
        {
            // The shear factors are limited to -2..2, and both default to 0, so the defaults leave
            // the image unsheared. For example, with shx 0.5 a row 100 pixels from the centre
            // shifts by about 50 pixels.
            OptionDefinitions = new OptionDefCollection
            {
                new OptionDefFloat("shx", "set x shear factor", 0, ConstFlags1, -2, 2),
                new OptionDefFloat("shy", "set y shear factor", 0, ConstFlags1, -2, 2),
                new OptionDefString("fillcolor", "set background fill color", null, ConstFlags1),
                new OptionDefString("c", "set background fill color", null, ConstFlags1),
                new OptionDefEnum("interp", "set interpolation", 1, ConstFlags1, 0, 1, typeof(interpEnum), new EnumValueCollection
                {
                    { 0, "nearest", "Nearest neighbour", ConstFlags1 },
                    { 1, "bilinear", "Bilinear", ConstFlags1 }
                })
            };
        }

        /// <summary>Initializes a new instance of the <see cref="shear" /> class.</summary>
        public shear()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>Gets the options definition.</summary>
        /// <value>The options.</value>
        public static OptionDefCollection OptionDefinitions { get; }

        /* AVOption Enums */
        /// <summary>interp</summary>
        public enum interpEnum
        {
#pragma warning disable SA1602 // Enumeration items should be documented
            /// <summary>
            /// These numbers must equal the ones in the EnumValueCollection above, because the
            /// property casts the stored integer directly.
            /// </summary>
            [Description("Nearest neighbour")]
            nearest = 0,

            [Description("Bilinear")]
            bilinear = 1,
#pragma warning restore SA1602 // Enumeration items should be documented
        }

        /* AVOption members */
        /// <summary>Gets or sets the value to the shx option.
        /// set x shear factor.</summary>
        /// <value>The value of the shx option.</value>
        [DefaultValue(0)]
        [Description("Set x shear factor")]
        public float? shx
        {
            // Null means unset. The -2..2 bound is declared in the definition and is not enforced
            // by this setter.
            get => this.Options.Float["shx"];
            set => this.Options.Float["shx"] = value;
        }

        /// <summary>Gets or sets the value to the shy option.
        /// set y shear factor.</summary>
        /// <value>The value of the shy option.</value>
        [DefaultValue(0)]
        [Description("Set y shear factor")]
        public float? shy
        {
            get => this.Options.Float["shy"];
            set => this.Options.Float["shy"] = value;
        }

        /// <summary>Gets or sets or sets the value to the fillcolor option.
        /// set background fill color.</summary>
        /// <value>The fillcolor.</value>
        [DefaultValue(null)]
        [Description("Set background fill color")]
        public string fillcolor
        {
            // This reads only the "fillcolor" key. A colour set through c is not returned here.
            get => this.Options.String["fillcolor"];
            set => this.Options.String["fillcolor"] = value;
        }

        /// <summary>Gets or sets or sets the value to the c option.
        /// set background fill color.</summary>
        /// <value>The c.</value>
        [DefaultValue(null)]
        [Description("Set background fill color")]
        public string c
        {
            get => this.Options.String["c"];
            set => this.Options.String["c"] = value;
        }

        /// <summary>Gets or sets the value to the interp option.
        /// set interpolation.</summary>
        /// <value>The value of the interp option.</value>
        [DefaultValue(1)]
        [Description("Set interpolation")]
        public interpEnum? interp
        {
            // An integer outside 0..1 still casts to an undefined interpEnum value without error.
            get => (interpEnum?)this.Options.Int["interp"];
            set => this.Options.Int["interp"] = (int?)value;
        }
    }
}
