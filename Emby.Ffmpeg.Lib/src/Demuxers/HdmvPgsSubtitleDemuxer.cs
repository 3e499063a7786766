/*
 * Registers the sup demuxer, for raw HDMV PGS subtitle streams, with DemuxerBase, and defines no
 * options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SUP demuxer
    /// </summary>
    [System.Serializable]
    public sealed class HdmvPgsSubtitleDemuxer : DemuxerBase
    {
        private const string ConstKey = "sup";

        private const string ConstDescription = "raw HDMV Presentation Graphic Stream subtitles";

        /// <summary>
        /// The single extension is written out separately from ConstKey, so the two can drift apart
        /// if only one is edited.
        /// </summary>
        private static readonly string[] ConstExtensions = { "sup" };

        /// <summary>
        /// An empty collection, so no typed option properties follow.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public HdmvPgsSubtitleDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
