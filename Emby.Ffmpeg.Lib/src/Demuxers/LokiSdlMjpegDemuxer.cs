/*
 * Registers the smjpeg demuxer with DemuxerBase under its key and description, without any
 * options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SMJPEG demuxer
    /// </summary>
    [System.Serializable]
    public sealed class LokiSdlMjpegDemuxer : DemuxerBase
    {
        private const string ConstKey = "smjpeg";

        private const string ConstDescription = "Loki SDL MJPEG";

        /// <summary>
        /// The extension list holds "mjpg", which differs from the key smjpeg, so the key and the
        /// extension are not interchangeable.
        /// </summary>
        private static readonly string[] ConstExtensions = { "mjpg" };

        /// <summary>
        /// An empty collection, so no typed properties exist.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public LokiSdlMjpegDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
