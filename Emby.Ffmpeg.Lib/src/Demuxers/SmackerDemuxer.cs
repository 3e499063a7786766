/*
 * Registers the smk demuxer with DemuxerBase, giving only its key and description, with no
 * extensions and no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SMK demuxer
    /// </summary>
    [System.Serializable]
    public sealed class SmackerDemuxer : DemuxerBase
    {
        private const string ConstKey = "smk";

        private const string ConstDescription = "Smacker";

        /// <summary>
        /// The extension array is empty but non-null, and it does not contain the key.
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        /// <summary>
        /// An empty option collection is still passed to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public SmackerDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
