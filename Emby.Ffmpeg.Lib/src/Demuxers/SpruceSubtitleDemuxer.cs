/*
 * Registers the stl demuxer for Spruce subtitles with DemuxerBase, with one extension and no
 * options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// STL demuxer
    /// </summary>
    [System.Serializable]
    public sealed class SpruceSubtitleDemuxer : DemuxerBase
    {
        private const string ConstKey = "stl";

        private const string ConstDescription = "Spruce subtitle format";

        /// <summary>
        /// The extension is a literal equal to the key, separate from ConstKey, so an edit to one
        /// does not carry over to the other.
        /// </summary>
        private static readonly string[] ConstExtensions = { "stl" };

        /// <summary>
        /// An empty collection is passed to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public SpruceSubtitleDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
