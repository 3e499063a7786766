/*
 * Describes the raw 64-bit big-endian float PCM demuxer, with no extensions and three decoding
 * options for sample rate, channel count and channel layout. The typed properties store nothing
 * themselves. Each one reads and writes the inherited Options entry named exactly like its
 * definition, so the two strings must stay in step.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class f64be : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "f64be";
        private const string ConstDescription = "PCM 64-bit floating-point big-endian";
        private static readonly string[] ConstExtensions = new string[]
        {
        };
        public f64be() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
                new OptionDefInt("sample_rate", "", 44100, ConstFlags1, 0, int.MaxValue),
                new OptionDefInt("channels", "", 1, ConstFlags1, 0, int.MaxValue),
                new OptionDefChannelLayout("ch_layout", null, default, ConstFlags1),
        };
        [Description("The sample_rate")]
        [DefaultValue(44100)]
        public int? sample_rate
        {
            get { return Options.Int["sample_rate"]; }
            set { Options.Int["sample_rate"] = value; }
        }
        [Description("The channels")]
        [DefaultValue(1)]
        public int? channels
        {
            get { return Options.Int["channels"]; }
            set { Options.Int["channels"] = value; }
        }
        [Description("The ch_layout")]
        public ChannelLayouts? ch_layout
        {
            get { return Options.ChannelLayout["ch_layout"]; }
            set { Options.ChannelLayout["ch_layout"] = value; }
        }
    }
}
