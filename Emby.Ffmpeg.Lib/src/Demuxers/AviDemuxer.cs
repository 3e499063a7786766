namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Class AviDemuxer.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    #if NETSTANDARD
    [Serializable]
    #endif
    public sealed class AviDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "avi";
        private const string ConstDescription = "AVI (Audio Video Interleaved)";
        private static readonly string[] ConstExtensions = new string[] { ConstKey };

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool(
                "use_odml",
                "use odml index",
                true,
                "True",
                AvOptionFlags.Decoding)
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="AviDemuxer"/> class.
        /// </summary>
        public AviDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }

        /// <summary>
        /// Use odml index
        /// </summary>
        [Description("Use odml index")]
        [DefaultValue(true)]
        public bool? use_odml
        {
            get => Options.Bool["use_odml"];
            set => Options.Bool["use_odml"] = value;
        }
    }
}
