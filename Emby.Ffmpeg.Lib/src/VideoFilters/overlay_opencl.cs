/*
 * Describes a two-input video filter keyed "overlay_opencl" whose "main" pin (index 0), "overlay"
 * pin (index 1) and single "default" output accept only ColorFormats.opencl. The constructor
 * passes the key, description, pins, three false flags and the static OptionDefinitions table to
 * VideoFilterBase. Its only options are integer x and y offsets, exposed as int? properties over
 * the inherited Options store.
 */
using Emby.Ffmpeg.Model.Options.Collections;
#pragma warning disable 1591

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;
    
    /// <summary>
    /// Overlay one video on top of another
    /// </summary>
    [global::System.Serializable]
    public sealed class overlay_opencl : VideoFilterBase
    {
        #pragma warning disable 219
        /// <summary>
        /// Same text as the key argument in the constructor, so the two must change together.
        /// </summary>
        private const string ConstKey = @"overlay_opencl";

        private const string ConstDescription = @"Overlay one video on top of another";

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Each pin builds its own one-element array holding ColorFormats.opencl.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("main", 0, new[] { ColorFormats.opencl }), new VideoInputPin("overlay", 1, new[] { ColorFormats.opencl }) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new[] { ColorFormats.opencl }) };
        /// <summary>
        /// Equal to the three false arguments handed to the base constructor.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        #pragma warning restore 219

        public overlay_opencl() : base("overlay_opencl", "Overlay one video on top of another", ConstInputs, ConstOutputs, false, false, false, OptionDefinitions) { }

        /// <summary>
        /// Unlike the other overlay filters, x and y here are plain integers rather than expression
        /// strings. Each ranges from 0 to int.MaxValue with default 0, so negative offsets fall
        /// outside the declared range, and the properties use Options.Int instead of
        /// Options.String.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("x", "Overlay x position", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, int.MaxValue),

            new OptionDefInt("y", "Overlay y position", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, int.MaxValue),
        };

          /// <summary>
          /// <para>(From: option 'x')</para>
          /// 
          /// Overlay x position (Default: 0)
          /// </summary>
          [Description("Overlay x position")]
          [DefaultValue(0)]
          public int? x { get { return Options.Int["x"]; } set { Options.Int["x"] = value; } }

          /// <summary>
          /// <para>(From: option 'y')</para>
          /// 
          /// Overlay y position (Default: 0)
          /// </summary>
          [Description("Overlay y position")]
          [DefaultValue(0)]
          public int? y { get { return Options.Int["y"]; } set { Options.Int["y"] = value; } }
    }
}
