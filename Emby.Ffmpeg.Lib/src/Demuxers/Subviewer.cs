/*
 * Registers the subviewer demuxer with DemuxerBase under its key and description, with one
 * extension and no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SUBVIEWER demuxer
    /// </summary>
    [System.Serializable]
    public sealed class subviewer : DemuxerBase
    {
        private const string ConstKey = "subviewer";

        private const string ConstDescription = "SubViewer subtitle format";

        /// <summary>
        /// "sub" is shared with the subviewer1 demuxer, so the extension alone does not pick out
        /// one of the two.
        /// </summary>
        private static readonly string[] ConstExtensions = { "sub" };

        /// <summary>
        /// An empty option collection is passed to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public subviewer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
