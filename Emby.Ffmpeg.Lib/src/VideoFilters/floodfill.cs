namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Class floodfill.
    /// </summary>
    [Serializable]
    public sealed class floodfill : VideoFilterBase
    {
        #region Avfilter Members

        #region Private Fields

        /// <summary>
        /// Every option below is defined with both flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "floodfill";
        private const string ConstDescription = "Fill area with same color with another color";
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline support is on, so the base constructor receives true for it.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion Private Fields

        #endregion Avfilter Members

        #region Public Properties

        /// <summary>
        /// Gets the option defs.
        /// </summary>
        /// <value>The option defs.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(new OptionDefBase[]
            {
                new OptionDefInt("x", "set pixel x coordinate", 0, ConstFlags1),
                new OptionDefInt("y", "set pixel y coordinate", 0, ConstFlags1),
                new OptionDefInt("s0", "set source #0 component value", 0, ConstFlags1),
                new OptionDefInt("s1", "set source #1 component value", 0, ConstFlags1),
                new OptionDefInt("s2", "set source #2 component value", 0, ConstFlags1),
                new OptionDefInt("s3", "set source #3 component value", 0, ConstFlags1),
                new OptionDefInt("d0", "set destination #0 component value", 0, ConstFlags1),
                new OptionDefInt("d1", "set destination #1 component value", 0, ConstFlags1),
                new OptionDefInt("d2", "set destination #2 component value", 0, ConstFlags1),
                new OptionDefInt("d3", "set destination #3 component value", 0, ConstFlags1),
            });

        #region Parameters

        /// <summary>
        /// Gets or sets the x.
        /// </summary>
        /// <value>The x.</value>
        [Description("Set pixel x coordinate")]
        [DefaultValue(0)]
        public int? x
        {
            // x and y are defined with a default of 0 and no minimum or maximum. The integer
            // options of the other wrappers all pass bounds.
            get => Options.Int["x"];
            set => Options.Int["x"] = value;
        }

        /// <summary>
        /// Gets or sets the y.
        /// </summary>
        /// <value>The y.</value>
        [Description("Set pixel y coordinate")]
        [DefaultValue(0)]
        public int? y
        {
            get => Options.Int["y"];
            set => Options.Int["y"] = value;
        }

        /// <summary>
        /// Gets or sets the s0.
        /// </summary>
        /// <value>The s0.</value>
        [Description("Set source #0 component value")]
        [DefaultValue(0)]
        public int? s0
        {
            // s0 through s3 set the source component values #0 to #3. Each one defaults to 0, and
            // none passes bounds in its definition.
            get => Options.Int["s0"];
            set => Options.Int["s0"] = value;
        }

        /// <summary>
        /// Gets or sets the s1.
        /// </summary>
        /// <value>The s1.</value>
        [Description("Set source #1 component value")]
        [DefaultValue(0)]
        public int? s1
        {
            get => Options.Int["s1"];
            set => Options.Int["s1"] = value;
        }

        /// <summary>
        /// Gets or sets the s2.
        /// </summary>
        /// <value>The s2.</value>
        [Description("Set source #2 component value")]
        [DefaultValue(0)]
        public int? s2
        {
            get => Options.Int["s2"];
            set => Options.Int["s2"] = value;
        }

        /// <summary>
        /// Gets or sets the s3.
        /// </summary>
        /// <value>The s3.</value>
        [Description("Set source #3 component value")]
        [DefaultValue(0)]
        public int? s3
        {
            get => Options.Int["s3"];
            set => Options.Int["s3"] = value;
        }

        /// <summary>
        /// Gets or sets the d0.
        /// </summary>
        /// <value>The d0.</value>
        [Description("Set destination #0 component value")]
        [DefaultValue(0)]
        public int? d0
        {
            // d0 through d3 set the destination component values, indexed like s0 through s3. They
            // have the same default of 0 and likewise pass no bounds.
            get => Options.Int["d0"];
            set => Options.Int["d0"] = value;
        }

        /// <summary>
        /// Gets or sets the d1.
        /// </summary>
        /// <value>The d1.</value>
        [Description("Set destination #1 component value")]
        [DefaultValue(0)]
        public int? d1
        {
            get => Options.Int["d1"];
            set => Options.Int["d1"] = value;
        }

        /// <summary>
        /// Gets or sets the d2.
        /// </summary>
        /// <value>The d2.</value>
        [Description("Set destination #2 component value")]
        [DefaultValue(0)]
        public int? d2
        {
            get => Options.Int["d2"];
            set => Options.Int["d2"] = value;
        }

        /// <summary>
        /// Gets or sets the d3.
        /// </summary>
        /// <value>The d3.</value>
        [Description("Set destination #3 component value")]
        [DefaultValue(0)]
        public int? d3
        {
            get => Options.Int["d3"];
            set => Options.Int["d3"] = value;
        }
        #endregion Parameters

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="floodfill"/> class.
        /// </summary>
        public floodfill()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors
    }
}
