/*
 * Describes the raw G.729 reader to DemuxerBase through its key, description and one extension,
 * plus a single integer option. The static constructor builds the option definitions once, and the
 * bit_rate property reads and writes that option by name through the base's integer Options
 * indexer.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class G729Demuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "g729";
        private const string ConstDescription = "G.729 raw format demuxer";

        /// <summary>
        /// Reuses ConstKey, so renaming the key renames the extension too.
        /// </summary>
        private static readonly string[] ConstExtensions = { ConstKey };

        public G729Demuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Sets OptionDefinitions before the first instance passes it to the base.
        /// </summary>
        static G729Demuxer()
        {
            // bit_rate accepts 0 up to int.MaxValue and defaults to 8000.
            var defs = new OptionDefCollection
            {
                new OptionDefInt ("bit_rate", "", 8000, ConstFlags1, 0, int.MaxValue)
            };

            OptionDefinitions = defs;
        }

        /// <summary>
        /// Keep this DefaultValue equal to the 8000 in the definition.
        /// </summary>
        [Description("The bit_rate")]
        [DefaultValue(8000)]
        public int? bit_rate
        {
            get => Options.Int["bit_rate"];
            set => Options.Int["bit_rate"] = value;
        }
    }
}
