/*
 * Registers the subviewer1 demuxer, for SubViewer v1 subtitles, with DemuxerBase, with one
 * extension and no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SUBVIEWER1 demuxer
    /// </summary>
    [System.Serializable]
    public sealed class subviewer1 : DemuxerBase
    {
        private const string ConstKey = "subviewer1";

        private const string ConstDescription = "SubViewer v1 subtitle format";

        /// <summary>
        /// The same "sub" extension is listed by the subviewer demuxer, so the two share it and
        /// differ only by key and description.
        /// </summary>
        private static readonly string[] ConstExtensions = { "sub" };

        /// <summary>
        /// No option definitions, so the class has no typed properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public subviewer1() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
