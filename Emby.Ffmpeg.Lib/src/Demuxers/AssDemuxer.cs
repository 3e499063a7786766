namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Class AssDemuxer.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    #if NETSTANDARD
    [Serializable]
    #endif
    public sealed class AssDemuxer : DemuxerBase
    {
        private const string ConstKey = "ass";
        private const string ConstDescription = "SSA (SubStation Alpha) subtitle";
        private static readonly string[] ConstExtensions = new string[] {  };

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="AssDemuxer"/> class.
        /// </summary>
        public AssDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }

        
    }
}
