namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Class AptxDemuxer.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    #if NETSTANDARD
    [Serializable]
    #endif
    public sealed class AptxDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "aptx";
        private const string ConstDescription = "raw aptX";
        private static readonly string[] ConstExtensions = new string[] { ConstKey };

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(
                "sample_rate",
                "",
                48000,
                AvOptionFlags.Decoding,
                0,
                int.MaxValue)
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="AptxDemuxer"/> class.
        /// </summary>
        public AptxDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }

        /// <summary>
        /// The sample rate
        /// </summary>
        [Description("The sample_rate")]
        [DefaultValue(48000)]
        public int? sample_rate
        {
            get => Options.Int["sample_rate"];
            set => Options.Int["sample_rate"] = value;
        }
    }
}
