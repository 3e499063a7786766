/*
 * Describes the shn demuxer to DemuxerBase with one extension equal to its key and a single
 * decoding option, raw_packet_size. The static definition supplies the default and the bounds, and
 * the typed property reads and writes the value through the base Int store by the same name. The
 * DefaultValue attribute repeats 1024 but does not assign it.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

// ReSharper disable InconsistentNaming

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SHN demuxer
    /// </summary>
    [System.Serializable]
    public sealed class ShortenDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "shn";

        private const string ConstDescription = "raw Shorten";

        /// <summary>
        /// The key is reused as the only extension.
        /// </summary>
        private static readonly string[] ConstExtensions = { ConstKey };

        /// <summary>
        /// raw_packet_size defaults to 1024 and has a minimum of 1, unlike the other Int options in
        /// this document, which allow 0.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            // raw_packet_size
            new OptionDefInt(
                "raw_packet_size",
                "",
                1024,
                ConstFlags1, 
                1, 
                int.MaxValue)
        };

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public ShortenDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }

        /// <summary>
        /// The raw_packet_size
        /// </summary>
        [System.ComponentModel.Description("The raw_packet_size")]
        [System.ComponentModel.DefaultValue(1024)]
        public int? raw_packet_size {
            // The string key must match the definition name exactly, because the Int store is
            // indexed by it.
            get => Options.Int["raw_packet_size"];
            set => Options.Int["raw_packet_size"] = value;
        }
    }
}
