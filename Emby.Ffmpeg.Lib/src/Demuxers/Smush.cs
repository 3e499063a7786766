/*
 * Registers the smush demuxer with DemuxerBase under its key and description, with no extensions
 * and no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SMUSH demuxer
    /// </summary>
    [System.Serializable]
    public sealed class smush : DemuxerBase
    {
        private const string ConstKey = "smush";

        private const string ConstDescription = "LucasArts Smush";

        /// <summary>
        /// The extension list is an empty, non-null array, so no extension is listed for this
        /// format.
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        /// <summary>
        /// An empty collection, so no typed properties follow.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public smush() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
