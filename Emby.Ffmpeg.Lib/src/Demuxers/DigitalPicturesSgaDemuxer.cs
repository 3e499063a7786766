/*
 * Registers the sga demuxer with DemuxerBase under its key and description, without any options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SGA demuxer
    /// </summary>
    [System.Serializable]
    public sealed class DigitalPicturesSgaDemuxer : DemuxerBase
    {
        private const string ConstKey = "sga";

        private const string ConstDescription = "Digital Pictures SGA";

        /// <summary>
        /// The one extension repeats the key as a literal rather than referencing ConstKey, so
        /// changing one does not change the other.
        /// </summary>
        private static readonly string[] ConstExtensions = { "sga" };

        /// <summary>
        /// An empty but non-null collection is passed to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public DigitalPicturesSgaDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
