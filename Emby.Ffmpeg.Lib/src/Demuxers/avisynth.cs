namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Class avisynth.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Muxers.DemuxerBase" />
    #if NETSTANDARD
    [Serializable]
    #endif
    public sealed class avisynth : DemuxerBase
    {
        private const string ConstKey = "avisynth";
        private const string ConstDescription = "AviSynth script";
        private static readonly string[] ConstExtensions = new string[] { "avs" };

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="avisynth"/> class.
        /// </summary>
        public avisynth() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
            
        }

        
    }
}
