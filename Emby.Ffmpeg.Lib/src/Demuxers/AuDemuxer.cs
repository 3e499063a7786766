namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Class AuDemuxer.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    #if NETSTANDARD
    [Serializable]
    #endif
    public sealed class AuDemuxer : DemuxerBase
    {
        private const string ConstKey = "au";
        private const string ConstDescription = "Sun AU";
        private static readonly string[] ConstExtensions = new string[] {  };

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="AuDemuxer"/> class.
        /// </summary>
        public AuDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }

        
    }
}
