namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Class argo_asf.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    #if NETSTANDARD
    [Serializable]
    #endif
    public sealed class argo_asf : DemuxerBase
    {
        private const string ConstKey = "argo_asf";
        private const string ConstDescription = "Argonaut Games ASF";
        private static readonly string[] ConstExtensions = new string[] {  };

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="argo_asf"/> class.
        /// </summary>
        public argo_asf() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }

        
    }
}
