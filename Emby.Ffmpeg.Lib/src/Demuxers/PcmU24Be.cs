/*
 * Describes the demuxer keyed "u24be" (PCM unsigned 24-bit big-endian) and exposes its sample
 * rate, channel count and channel layout options as typed properties. The extension list is empty,
 * so no file extension is passed to DemuxerBase. The static OptionDefinitions collection is handed
 * to the base constructor, and every property reads or writes the inherited Options store under
 * its definition's name.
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

    /// <inheritdoc />
    [Serializable]
    public sealed class PcmU24Be : DemuxerBase
    {
        /// <summary>
        /// The flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        /// <summary>
        /// The key.
        /// </summary>
        private const string ConstKey = "u24be";

        /// <summary>
        /// The description.
        /// </summary>
        private const string ConstDescription = "PCM unsigned 24-bit big-endian";

        /// <summary>
        /// The extensions.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[0];

        /// <inheritdoc />
        public PcmU24Be()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the options definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("sample_rate", string.Empty, 44100, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("channels", string.Empty, 1, ConstFlags1, 0, int.MaxValue),
            new OptionDefChannelLayout("ch_layout", null, null, ConstFlags1),
        };

        /// <summary>
        /// Gets or sets the key:sample_rate description:The sample_rate.
        /// </summary>
        [Description("The sample_rate")]
        [DefaultValue(44100)]
        public int? sample_rate
        {
            get
            {
                // The key string has to equal the name in OptionDefinitions; a mismatch silently
                // reads a different entry.
                return this.Options.Int["sample_rate"];
            }

            set
            {
                // Nothing here checks the value. The DefaultValue of 44100 mirrors the
                // OptionDefInt default and must be kept in step with it.
                this.Options.Int["sample_rate"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the key:channels description:The channels.
        /// </summary>
        [Description("The channels")]
        [DefaultValue(1)]
        public int? channels
        {
            get
            {
                // Reads through the Int view because channels is defined as an OptionDefInt, with
                // 1 as its default.
                return this.Options.Int["channels"];
            }

            set
            {
                this.Options.Int["channels"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the key:ch_layout description:The ch_layout.
        /// </summary>
        [Description("The ch_layout")]
        public ChannelLayouts? ch_layout
        {
            get
            {
                // Uses the ChannelLayout view, which matches the OptionDefChannelLayout
                // definition. That definition has a null default, and the property carries no
                // DefaultValue attribute.
                return this.Options.ChannelLayout["ch_layout"];
            }

            set
            {
                this.Options.ChannelLayout["ch_layout"] = value;
            }
        }
    }
}
