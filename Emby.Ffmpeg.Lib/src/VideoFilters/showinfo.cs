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

    /// <summary>Show textual information for each video frame.</summary>
    /// <seealso cref="VideoFilterBase" />
    [Serializable]
#pragma warning disable CA1815 // Override equals and operator equals on value types
    public sealed class showinfo : VideoFilterBase
#pragma warning restore CA1815 // Override equals and operator equals on value types
    {
        /* AvOptionDef flags */
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /* Filter Metadata */
        private const string ConstKey = "showinfo";
        /// <summary>
        /// The output is textual information per frame, and the frames themselves pass through
        /// unchanged.
        /// </summary>
        private const string ConstDescription = "Show textual information for each video frame";

        /// <summary>
        /// The pins accept every colour format, so inserting this filter does not alter pixel
        /// format negotiation.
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
        /// No capabilities are declared, so the filter runs on every frame without timeline
        /// control.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        static showinfo()
        {
            // Checksums are on by default, which adds per-frame work. The "True" string is the
            // default as it is written out.
            OptionDefinitions = new OptionDefCollection
            {
                new OptionDefBool("checksum", "calculate checksums", true, "True", ConstFlags1)
            };
        }

        /// <summary>Initializes a new instance of the <see cref="showinfo" /> class.</summary>
        public showinfo()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>Gets the options definition.</summary>
        /// <value>The options.</value>
        public static OptionDefCollection OptionDefinitions { get; }

        /* AVOption members */
        /// <summary>Gets or sets or sets the value to the checksum option.
        /// calculate checksums.</summary>
        /// <value>The checksum.</value>
        [DefaultValue(true)]
        [Description("Calculate checksums")]
        public bool? checksum
        {
            // Null means unset. It is distinct from false, which turns checksums off explicitly.
            get => this.Options.Bool["checksum"];
            set => this.Options.Bool["checksum"] = value;
        }
    }
}
