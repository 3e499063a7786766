/*
 * Describes the raw G.722 reader to DemuxerBase through its key, description, two extensions and a
 * single option definition built once in the static constructor. The raw_packet_size property
 * reads and writes that option through the base's integer Options indexer by name.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class G722Demuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "g722";
        private const string ConstDescription = "raw G.722";

        /// <summary>
        /// Both the key and the shorter "722" are listed as extensions.
        /// </summary>
        private static readonly string[] ConstExtensions = { ConstKey, "722" };

        public G722Demuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Fills OptionDefinitions before any instance constructor reads it.
        /// </summary>
        static G722Demuxer()
        {
            // raw_packet_size must be at least 1, with int.MaxValue as the upper bound; the
            // default is 1024.
            var defs = new OptionDefCollection
            {
                new OptionDefInt ("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue)
            };

            OptionDefinitions = defs;
        }

        /// <summary>
        /// Keep this DefaultValue equal to the 1024 in the definition.
        /// </summary>
        [Description("The raw_packet_size")]
        [DefaultValue(1024)]
        public int? raw_packet_size
        {
            get => Options.Int["raw_packet_size"];
            set => Options.Int["raw_packet_size"] = value;
        }


    }
}
