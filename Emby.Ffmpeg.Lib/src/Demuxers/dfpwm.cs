/*
 * Describes a demuxer for raw DFPWM1a audio. The constructor passes its key, description,
 * extension list and static option list to DemuxerBase. Each nullable property reads or writes one
 * of those options by the same name through a typed Options store.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using Demuxers = Emby.Ffmpeg.Lib.Demuxers;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class dfpwm : DemuxerBase
    {
        /// <summary>
        /// nameof ties the key to the class name, so renaming the class changes both the key and,
        /// through ConstExtensions, the one extension this format claims.
        /// </summary>
        private const string ConstKey = nameof(dfpwm);
        private const string ConstDescription = "raw DFPWM1a";
        private static readonly string[] ConstExtensions = new string[] { ConstKey };

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        public dfpwm() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static new OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefInt(nameof(sample_rate), "", 48000, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt(nameof(channels), "", 1, ConstFlags1, 0, int.MaxValue),
            new OptionDefChannelLayout(nameof(ch_layout), null, null, ConstFlags1),
        };

        /// <summary>
        /// nameof makes each store key follow its property name, so renaming a property also
        /// renames the option and must stay equal to its definition entry.
        /// </summary>
        [DefaultValue(48000)]
        [Description("The sample_rate")]
        public int? sample_rate { get => Options.Int[nameof(sample_rate)]; set => Options.Int[nameof(sample_rate)] = value; }

        [DefaultValue(1)]
        [Description("The channels")]
        public int? channels { get => Options.Int[nameof(channels)]; set => Options.Int[nameof(channels)] = value; }

        [Description("The ch_layout")]
        public ChannelLayouts? ch_layout { get => Options.ChannelLayout[nameof(ch_layout)]; set => Options.ChannelLayout[nameof(ch_layout)] = value; }
    }
}
