/*
 * Describes the sln demuxer to the rest of the library: it hands DemuxerBase a key, a description,
 * one extension and three decoding options. The static OptionDefinitions collection is built once
 * for the type and passed to the base constructor. The typed properties then read and write values
 * through the base Options store by the same option names, so each name must match in both places.
 * Every property is nullable. The DefaultValue attributes mirror the defaults in the definitions
 * (8000 and 1) but do not assign them.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

// ReSharper disable InconsistentNaming

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// SLN demuxer
    /// </summary>
    [System.Serializable]
    public sealed class AsteriskPcmDemuxer : DemuxerBase
    {
        /// <summary>
        /// A single shared flag marks every option below as a decoding option.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        /// <summary>
        /// The key is also the only extension, so renaming it changes both the format name and the
        /// extension it lists.
        /// </summary>
        private const string ConstKey = "sln";

        private const string ConstDescription = "Asterisk raw pcm";

        private static readonly string[] ConstExtensions = { ConstKey };

        /// <summary>
        /// sample_rate defaults to 8000 and channels to 1, and both accept 0 through int.MaxValue.
        /// ch_layout has no default and no range.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            // sample_rate
            new OptionDefInt(
                "sample_rate",
                "",
                8000,
                ConstFlags1, 
                0, 
                int.MaxValue),
            // channels
            new OptionDefInt(
                "channels",
                "", 
                1,
                ConstFlags1, 
                0, 
                int.MaxValue),
            // ch_layout
            new OptionDefChannelLayout(
                "ch_layout",
                null,
                null,
                ConstFlags1)
        };

        /// <summary>
        /// Initializes a new instance of the demuxer
        /// </summary>
        public AsteriskPcmDemuxer() : base(ConstKey, 
            ConstDescription,
            ConstExtensions,
            OptionDefinitions)
        {

        }

        /// <summary>
        /// The sample_rate
        /// </summary>
        [System.ComponentModel.Description("The sample_rate")]
        [System.ComponentModel.DefaultValue(8000)]
        public int? sample_rate {
            // The string key must match the name in OptionDefinitions, because the Int store is
            // indexed by that name.
            get => Options.Int["sample_rate"];
            set => Options.Int["sample_rate"] = value;
        }

        /// <summary>
        /// The channels
        /// </summary>
        [System.ComponentModel.Description("The channels")]
        [System.ComponentModel.DefaultValue(1)]
        public int? channels {
            // Uses the same Int store as sample_rate, with its own key.
            get => Options.Int["channels"];
            set => Options.Int["channels"] = value;
        }

        /// <summary>
        /// The ch_layout
        /// </summary>
        [System.ComponentModel.Description("The ch_layout")]
        public ChannelLayouts? ch_layout {
            // Goes through the ChannelLayout store rather than Int, matching the
            // OptionDefChannelLayout type used in the definition.
            get => Options.ChannelLayout["ch_layout"];
            set => Options.ChannelLayout["ch_layout"] = value;
        }
    }
}
