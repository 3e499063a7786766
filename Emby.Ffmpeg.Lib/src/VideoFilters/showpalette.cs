namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>Display frame palette.</summary>
    /// <seealso cref="VideoFilterBase" />
    [Serializable]
#pragma warning disable CA1815 // Override equals and operator equals on value types
    public sealed class showpalette : VideoFilterBase
#pragma warning restore CA1815 // Override equals and operator equals on value types
    {
        /* AvOptionDef flags */
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /* Filter Metadata */
        private const string ConstKey = "showpalette";
        /// <summary>
        /// This draws the palette of the input frame as an image instead of passing the video
        /// through.
        /// </summary>
        private const string ConstDescription = "Display frame palette";

        /// <summary>
        /// Only Pal8 input is accepted, so the upstream output must already be palettised or
        /// converted to Pal8.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            // [ 0] = Source #0 (default)
            new VideoInputPin("default", 0, new[] { ColorFormats.pal8 })
        };

        /// <summary>
        /// The output is always Bgr24, whatever the palette contents, so downstream filters see a
        /// different format than the input.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            // [ 0] = Sink #0 (default)
            new VideoOutputPin("default", 0, new[] { ColorFormats.bgr24 })
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        static showpalette()
        {
            // s is the edge of each palette box in pixels, from 1 to 100. A 256-entry palette laid
            // out 16 by 16 at the default of 30 gives a 480 by 480 image.
            OptionDefinitions = new OptionDefCollection
            {
                new OptionDefInt("s", "set pixel box size", 30, ConstFlags1, 1, 100)
            };
        }

        /// <summary>Initializes a new instance of the <see cref="showpalette" /> class.</summary>
        public showpalette()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>Gets the options definition.</summary>
        /// <value>The options.</value>
        public static OptionDefCollection OptionDefinitions { get; }

        /* AVOption members */
        /// <summary>Gets or sets the value to the s option.
        /// set pixel box size.</summary>
        /// <value>The value of the s option.</value>
        [DefaultValue(30)]
        [Description("Set pixel box size")]
        public int? s
        {
            // Null means unset. The 1..100 bound lives in the definition above and is not checked
            // here.
            get => this.Options.Int["s"];
            set => this.Options.Int["s"] = value;
        }
    }
}
