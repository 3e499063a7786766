/*
 * Declares the "s24be" demuxer for raw PCM with signed 24-bit big-endian samples, with no
 * registered extensions. Since the data has no header, the options supply the sample rate, channel
 * count and channel layout. The static constructor fills OptionDefinitions once before any
 * instance uses it, and every instance hands that shared collection to DemuxerBase. Each property
 * reads and writes the Options entry named after it.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <inheritdoc />
    [Serializable]
    public sealed class s24be : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const string ConstKey = "s24be";
        private const string ConstDescription = "PCM signed 24-bit big-endian";
        private static readonly string[] ConstExtensions = new string[0];

        /// <inheritdoc />
        public s24be() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        static s24be()
        {
            var res = new OptionDefCollection();

            // The definitions match the 16-bit formats: 44100 Hz and 1 channel by default, each
            // limited to 0 through int.MaxValue.
            res.Add(new OptionDefInt("sample_rate", "", 44100, ConstFlags1, 0, int.MaxValue));

            res.Add(new OptionDefInt("channels", "", 1, ConstFlags1, 0, int.MaxValue));

            // No default layout is given, so ch_layout carries no DefaultValue attribute.
            res.Add(new OptionDefChannelLayout("ch_layout", null, null, ConstFlags1));

            OptionDefinitions = res;
        }

        [Description("The sample_rate")]
        [DefaultValue(44100)]
        public int? sample_rate
        {
            get => Options.Int[nameof(sample_rate)];
            set => Options.Int[nameof(sample_rate)] = value;
        }

        [Description("The channels")]
        [DefaultValue(1)]
        public int? channels
        {
            get => Options.Int[nameof(channels)];
            set => Options.Int[nameof(channels)] = value;
        }

        [Description("The ch_layout")]
        public ChannelLayouts? ch_layout
        {
            get => Options.ChannelLayout[nameof(ch_layout)];
            set => Options.ChannelLayout[nameof(ch_layout)] = value;
        }
    }
}
