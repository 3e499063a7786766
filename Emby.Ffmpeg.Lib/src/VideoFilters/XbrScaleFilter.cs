namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class XbrScaleFilter.
    /// </summary>
    [global::System.Serializable]
    public sealed class XbrScaleFilter : VideoFilterBase
    {
        /// <summary>
        /// The constant flags1.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering;

        /// <summary>
        /// The constant key.
        /// </summary>
        private const string ConstKey = "xbr";

        /// <summary>
        /// The constant description.
        /// </summary>
        private const string ConstDescription = "Scale the input using xBR algorithm";

        /// <summary>
        /// The inputs.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin(
                name: "default",
                index: 0,
                colorFormats: new[] { ColorFormats.rgb0 }),
        };

        /// <summary>
        /// The outputs.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin(
                name: "default",
                index: 0,
                colorFormats: new[] { ColorFormats.rgb0 }),
        };

        /// <summary>
        /// The constant slice threading.
        /// </summary>
        private const bool ConstSliceThreading = true;

        /// <summary>
        /// The constant timeline.
        /// </summary>
        private const bool ConstTimeline = false;

        /// <summary>
        /// The constant commands.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="XbrScaleFilter"/> class.
        /// </summary>
        public XbrScaleFilter() : base(
            key: ConstKey,
            description: ConstDescription,
            inputs: ConstInputs,
            outputs: ConstOutputs,
            sliceThreading: ConstSliceThreading,
            timeline: ConstTimeline,
            commands: ConstCommands,
            optionDefinitions: OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(
                key: "n",
                description: "set scale factor",
                defaultValue: 3,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering,
                min: 2,
                max: 4),
        };

        /// <summary>
        /// Gets or sets the scale factor.
        /// </summary>
        /// <value>The scale factor.</value>
        [Description("Set scale factor")]
        [DefaultValue(3)]
        public int? ScaleFactor
        {
            // The property name differs from the option key; "n" must match the name in
            // OptionDefinitions, where the declared range is 2 to 4 with a default of 3.
            get => Options.Int["n"];
            // The value is stored as given, including null, and the 2 to 4 range from
            // OptionDefinitions is not applied at this point. With n = 3, a 320x240 frame becomes
            // 960x720. The pins allow only Rgb0 frames in and out.
            set => Options.Int["n"] = value;
        }
    }
}
