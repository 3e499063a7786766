namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    using MediaBrowser.Model.Extensions;

    /// <summary>
    /// Lens distortion correction, with slice threading and timeline support declared.
    /// </summary>
    [Serializable]
    public sealed class lenscorrection : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "lenscorrection";

        private const string ConstDescription = "Rectify the image by correcting for lens distortion";

        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        public lenscorrection()
            : base(
                ConstKey,
                ConstDescription,
                ConstInputs,
                ConstOutputs,
                ConstSliceThreading,
                ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }

        /// <summary>
        ///   Gets the Option Definitions.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        ///   Gets or sets the Set relative center x.
        /// </summary>
        [Description("Set relative center x")]
        [DefaultValue(0.5)]
        public double? RelativeCenterX
        {
            // The properties have descriptive names, but the stored keys are cx, cy, k1, k2, i and
            // fc. Rename the properties freely, never the keys.
            get => this.Options.Double["cx"];
            set => this.Options.Double["cx"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set relative center y.
        /// </summary>
        [Description("Set relative center y")]
        [DefaultValue(0.5)]
        public double? RelativeCenterY
        {
            // cx and cy are relative to frame size. The default 0.5 puts the centre mid-frame, for
            // example at pixel 960,540 on a 1920x1080 frame.
            get => this.Options.Double["cy"];
            set => this.Options.Double["cy"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set quadratic distortion factor.
        /// </summary>
        [Description("Set quadratic distortion factor")]
        [DefaultValue(0)]
        public double? QuadraticDistortion
        {
            // k1 and k2 both default to 0 and are stored as doubles.
            get => this.Options.Double["k1"];
            set => this.Options.Double["k1"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set double quadratic distortion factor.
        /// </summary>
        [Description("Set double quadratic distortion factor")]
        [DefaultValue(0)]
        public double? DoubleQuadraticDistortion
        {
            get => this.Options.Double["k2"];
            set => this.Options.Double["k2"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set interpolation type.
        /// </summary>
        [Description("Set interpolation type")]
        [DefaultValue(0)]
        public iEnum? InterpolationType
        {
            // The enum is kept as its int value in the Int collection. The casts are unchecked, so
            // an int other than 0 or 1 read back still becomes an iEnum without error.
            get => (iEnum?)this.Options.Int["i"];
            set => this.Options.Int["i"] = (int?)value;
        }

        /// <summary>
        ///   Gets or sets the Set the color of the unmapped pixels.
        /// </summary>
        [Description("Set the color of the unmapped pixels")]
        [DefaultValue(null)]
        public string UnmappedColor
        {
            // The colour goes through the Color collection as a string, and its default is null.
            get => this.Options.Color["fc"];
            set => this.Options.Color["fc"] = value;
        }

        /// <summary>
        /// The member values 0 and 1 are the integers stored under "i", so renumbering them changes
        /// what is sent.
        /// </summary>
        public enum iEnum
        {
            [Description("Nearest neighbour")]
            nearest = 0,

            [Description("Bilinear")]
            bilinear = 1
        }
    }
}
