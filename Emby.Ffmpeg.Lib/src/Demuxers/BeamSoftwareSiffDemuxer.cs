/*
 * Registers the siff demuxer with DemuxerBase under its key and description, with no options of
 * its own.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SIFF demuxer
    /// </summary>
    [System.Serializable]
    public sealed class BeamSoftwareSiffDemuxer : DemuxerBase
    {
        private const string ConstKey = "siff";

        private const string ConstDescription = "Beam Software SIFF";

        /// <summary>
        /// Two extensions are listed, and neither of them equals the key.
        /// </summary>
        private static readonly string[] ConstExtensions = {"vb", "son" };

        /// <summary>
        /// The collection is empty, so this class has no typed option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public BeamSoftwareSiffDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
