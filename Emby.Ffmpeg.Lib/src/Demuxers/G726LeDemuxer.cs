/*
 * Describes the little-endian G.726 reader to DemuxerBase. It has no extensions and the same two
 * integer options as the big-endian reader, built once in the static constructor. The code_size
 * and sample_rate properties read and write those options by name through the base's integer
 * Options indexer. Only the key "g726le" and the description set this reader apart from
 * G726Demuxer.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class G726LeDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "g726le";
        private const string ConstDescription = "raw little-endian G.726 ('right aligned')";

        /// <summary>
        /// No file extension maps to this reader.
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        public G726LeDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Fills OptionDefinitions before the first instance hands it to the base.
        /// </summary>
        static G726LeDemuxer()
        {
            // Same options and limits as G726Demuxer; only key and description differ, so keep
            // both in step.
            var defs = new OptionDefCollection
            {
                new OptionDefInt ("code_size", "Bits per G.726 code", 4, ConstFlags1, 2, 5),
                new OptionDefInt ("sample_rate", "", 8000, ConstFlags1, 0, int.MaxValue)
            };

            OptionDefinitions = defs;
        }

        /// <summary>
        /// The definition limits code_size to 2 through 5, with 4 as the default.
        /// </summary>
        [Description("Bits per G.726 code")]
        [DefaultValue(4)]
        public int? code_size
        {
            get => Options.Int["code_size"];
            set => Options.Int["code_size"] = value;
        }

        /// <summary>
        /// Defaults to 8000, matching the definition; the allowed range runs from 0 to
        /// int.MaxValue.
        /// </summary>
        [Description("The sample_rate")]
        [DefaultValue(8000)]
        public int? sample_rate
        {
            get => Options.Int["sample_rate"];
            set => Options.Int["sample_rate"] = value;
        }

    }
}
