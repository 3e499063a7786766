namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Class AsfDemuxer.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    #if NETSTANDARD
    [Serializable]
    #endif
    public sealed class AsfDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "asf";
        private const string ConstDescription = "ASF (Advanced / Active Streaming Format)";
        private static readonly string[] ConstExtensions = new string[] {  };

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool(
                "no_resync_search",
                "Don't try to resynchronize by looking for a certain optional start code",
                false,
                "False",
                AvOptionFlags.Decoding),
            new OptionDefBool(
                "export_xmp",
                "Export full XMP metadata",
                false,
                "False",
                AvOptionFlags.Decoding)
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="AsfDemuxer"/> class.
        /// </summary>
        public AsfDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }

        /// <summary>
        /// Don't try to resynchronize by looking for a certain optional start code
        /// </summary>
        [Description("Don't try to resynchronize by looking for a certain optional start code")]
        [DefaultValue(false)]
        public bool? no_resync_search
        {
            get => Options.Bool["no_resync_search"];
            set => Options.Bool["no_resync_search"] = value;
        }

        /// <summary>
        /// Export full XMP metadata
        /// </summary>
        [Description("Export full XMP metadata")]
        [DefaultValue(false)]
        public bool? export_xmp
        {
            get => Options.Bool["export_xmp"];
            set => Options.Bool["export_xmp"] = value;
        }
    }
}
