/*
 * Describes the raw 32-bit big-endian float PCM demuxer, which has no file extensions and three
 * decoding options: sample rate, channel count and channel layout. Each property reads and writes
 * the entry with the same name in the inherited Options store. It goes through the sub-collection
 * that matches the definition's type.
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
    public sealed class f32be : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "f32be";
        private const string ConstDescription = "PCM 32-bit floating-point big-endian";
        private static readonly string[] ConstExtensions = new string[]
        {
        };
        public f32be() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
