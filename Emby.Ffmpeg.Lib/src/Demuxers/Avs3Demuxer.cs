namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Class Avs3Demuxer.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    #if NETSTANDARD
    [Serializable]
    #endif
    public sealed class Avs3Demuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "avs3";
        private const string ConstDescription = "raw AVS3-P2/IEEE1857.10";
        private static readonly string[] ConstExtensions = new string[] { ConstKey };

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefVideoRate(
                "framerate",
                "",
                null,
                AvOptionFlags.Decoding),
            new OptionDefInt(
                "raw_packet_size",
                "",
                1024,
                AvOptionFlags.Decoding,
                1,
                int.MaxValue)
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="Avs3Demuxer"/> class.
        /// </summary>
        public Avs3Demuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }

        /// <summary>
        /// The framerate
        /// </summary>
        [Description("The framerate")]
        [DefaultValue(null)]
        public Rational? framerate
        {
            get => Options.VideoRate["framerate"];
            set => Options.VideoRate["framerate"] = value;
        }

        /// <summary>
        /// The raw_packet_size
        /// </summary>
        [Description("The raw_packet_size")]
        [DefaultValue(1024)]
        public int? raw_packet_size
        {
            get => Options.Int["raw_packet_size"];
            set => Options.Int["raw_packet_size"] = value;
        }
    }
}
