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

    /// <summary>Set PTS for the output video frame.</summary>
    /// <seealso cref="VideoFilterBase" />
    [Serializable]
#pragma warning disable CA1815 // Override equals and operator equals on value types
    public sealed class setpts : VideoFilterBase
#pragma warning restore CA1815 // Override equals and operator equals on value types
    {
        /* AvOptionDef flags */
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /* Filter Metadata */
        private const string ConstKey = "setpts";
        /// <summary>
        /// ConstKey is the filter name written into the filter graph, so it must match the FFmpeg
        /// filter name exactly.
        /// </summary>
        private const string ConstDescription = "Set PTS for the output video frame";

        /// <summary>
        /// This is a pass-through pin that accepts every colour format, so placing this filter
        /// never forces a pixel format conversion.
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
        /// These three flags go to the base constructor by position, after the pins. Swapping any
        /// two of them compiles but declares the wrong capabilities.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// The static constructor runs before the first instance is built, so OptionDefinitions is
        /// already set when the instance constructor hands it to the base.
        /// </summary>
        static setpts()
        {
            // The default is null, so no timestamp expression is declared unless a caller assigns
            // one.
            OptionDefinitions = new OptionDefCollection
            {
                new OptionDefString("expr", "Expression determining the frame timestamp", null, ConstFlags1)
            };
        }

        /// <summary>Initializes a new instance of the <see cref="setpts" /> class.</summary>
        public setpts()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>Gets the options definition.</summary>
        /// <value>The options.</value>
        public static OptionDefCollection OptionDefinitions { get; }

        /* AVOption members */
        /// <summary>Gets or sets or sets the value to the expr option.
        /// Expression determining the frame timestamp.</summary>
        /// <value>The expr.</value>
        [DefaultValue(null)]
        [Description("Expression determining the frame timestamp")]
        public string expr
        {
            // The indexer key must be spelled exactly as in the option definition above, or the
            // property reads and writes a separate entry.
            get => this.Options.String["expr"];
            set => this.Options.String["expr"] = value;
        }
    }
}
