/*
 * Registers the svag demuxer with DemuxerBase under its key and description, with no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SVAG demuxer
    /// </summary>
    [System.Serializable]
    public sealed class KonamiPs2SvagDemuxer : DemuxerBase
    {
        private const string ConstKey = "svag";

        private const string ConstDescription = "Konami PS2 SVAG";

        /// <summary>
        /// The extension is a literal equal to the key, not a reference to ConstKey, so each must
        /// be edited on its own.
        /// </summary>
        private static readonly string[] ConstExtensions = { "svag" };

        /// <summary>
        /// An empty option set is still passed to the base constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public KonamiPs2SvagDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
