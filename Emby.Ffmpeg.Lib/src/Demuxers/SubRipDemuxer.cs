/*
 * Registers the srt demuxer for SubRip subtitles with DemuxerBase, with no extensions and no
 * options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SRT demuxer
    /// </summary>
    [System.Serializable]
    public sealed class SubRipDemuxer : DemuxerBase
    {
        private const string ConstKey = "srt";

        private const string ConstDescription = "SubRip subtitle";

        /// <summary>
        /// The extension list is left empty, so "srt" appears only as the key and not as an
        /// extension.
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        /// <summary>
        /// An empty option collection, so no typed properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public SubRipDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
