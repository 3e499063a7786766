/*
 * Describes FFmpeg's vidc input format to the rest of the program. The constructor hands the key,
 * the description, an empty extension list and the static option table to DemuxerBase. Three typed
 * properties then read and write the inherited Options store under the same keys the table
 * declares.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class ArchimedesVidcDemuxer : DemuxerBase
    {
        #region Private Constant Fields

        /// <summary>
        /// Shared flag for every entry in the table below, marking each option as a decoding
        /// (input-side) setting.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "vidc";

        private const string ConstDescription = "PCM Archimedes VIDC";

        private static readonly string[] ConstExtensions = { };

        #endregion Private Constant Fields

        #region Public Constructors

        public ArchimedesVidcDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Static, so all instances share one table, and it is built before any constructor passes
        /// it to the base. Each entry lists a name, help text, default and flags. The integer
        /// entries also carry the range 0 to int.MaxValue.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("sample_rate", "", 44100, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("channels", "", 1, ConstFlags1, 0, int.MaxValue),
            new OptionDefChannelLayout("ch_layout", null, default, ConstFlags1)
        };

        [Description("The sample_rate")]
        [DefaultValue(44100)]
        public int? sample_rate
        {
            get => Options.Int["sample_rate"];
            set => Options.Int["sample_rate"] = value;
        }

        [Description("The channels")]
        [DefaultValue(1)]
        public int? channels
        {
            get => Options.Int["channels"];
            set => Options.Int["channels"] = value;
        }

        [Description("The ch_layout")]
        public ChannelLayouts? ch_layout
        {
            get => Options.ChannelLayout["ch_layout"];
            set => Options.ChannelLayout["ch_layout"] = value;
        }

        #endregion Public Properties
    }
}
