namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Class ApngDemuxer.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    #if NETSTANDARD
    [Serializable]
    #endif
    public sealed class ApngDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "apng";
        private const string ConstDescription = "Animated Portable Network Graphics";
        private static readonly string[] ConstExtensions = new string[] {  };

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool(
                "ignore_loop",
                "ignore loop setting",
                true,
                "True",
                AvOptionFlags.Decoding),
            new OptionDefInt(
                "max_fps",
                "maximum framerate (0 is no limit)",
                0,
                AvOptionFlags.Decoding,
                0,
                int.MaxValue),
            new OptionDefInt(
                "default_fps",
                "default framerate (0 is as fast as possible)",
                15,
                AvOptionFlags.Decoding,
                0,
                int.MaxValue)
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="ApngDemuxer"/> class.
        /// </summary>
        public ApngDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }

        /// <summary>
        /// Ignore loop setting
        /// </summary>
        [Description("Ignore loop setting")]
        [DefaultValue(true)]
        public bool? ignore_loop
        {
            get => Options.Bool["ignore_loop"];
            set => Options.Bool["ignore_loop"] = value;
        }

        /// <summary>
        /// Maximum framerate (0 is no limit)
        /// </summary>
        [Description("Maximum framerate (0 is no limit)")]
        [DefaultValue(0)]
        public int? max_fps
        {
            get => Options.Int["max_fps"];
            set => Options.Int["max_fps"] = value;
        }

        /// <summary>
        /// Default framerate (0 is as fast as possible)
        /// </summary>
        [Description("Default framerate (0 is as fast as possible)")]
        [DefaultValue(15)]
        public int? default_fps
        {
            get => Options.Int["default_fps"];
            set => Options.Int["default_fps"] = value;
        }
    }
}
