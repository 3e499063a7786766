/*
 * Registers the spdif demuxer, which reads IEC 61937 compressed data, with DemuxerBase, with no
 * extensions and no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SPDIF demuxer
    /// </summary>
    [System.Serializable]
    public sealed class spdif : DemuxerBase
    {
        private const string ConstKey = "spdif";

        private const string ConstDescription = "IEC 61937 (compressed data in S/PDIF)";

        /// <summary>
        /// The extension list is empty but non-null, so the base always receives an array.
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        /// <summary>
        /// An empty option collection, so no typed properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public spdif() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }
    }
}
