namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Class BfiDemuxer.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    #if NETSTANDARD
    [Serializable]
    #endif
    public sealed class BfiDemuxer : DemuxerBase
    {
        private const string ConstKey = "bfi";
        private const string ConstDescription = "Brute Force & Ignorance";
        private static readonly string[] ConstExtensions = new string[] {  };

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="BfiDemuxer"/> class.
        /// </summary>
        public BfiDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }

        
    }
}
