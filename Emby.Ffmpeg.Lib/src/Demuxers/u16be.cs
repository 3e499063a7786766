/*
 * Describes the raw unsigned 16-bit big-endian PCM demuxer, which has no extensions and three
 * decoding options. The key, description and static option table go to DemuxerBase. The typed
 * properties read and write the base's Options store by name, using int for the rate and channel
 * count and ChannelLayouts for the layout.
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
    ///<summary>
    ///PCM unsigned 16-bit big-endian
    ///</summary>
    [Serializable()]
    public sealed class u16be : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "u16be";
        private const string ConstDescription = "PCM unsigned 16-bit big-endian";
        private static readonly string[] ConstExtensions = new string[]{};
        public u16be(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// sample_rate defaults to 44100 and channels to 1, both within 0 to int.MaxValue.
        /// ch_layout has no help text and no default. With those defaults, 44100 samples per second
        /// times 1 channel times 2 bytes per sample gives 88200 bytes of input per second.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
			new OptionDefInt("sample_rate", "", 44100, AvOptionFlags.Decoding, 0, int.MaxValue),
			new OptionDefInt("channels", "", 1, AvOptionFlags.Decoding, 0, int.MaxValue),
			new OptionDefChannelLayout("ch_layout", null, null, AvOptionFlags.Decoding)};

///<summary><para>(44100)</para>The sample_rate</summary>
[Description(@"The sample_rate")]
[DefaultValue(44100)]
public int? sample_rate { get => Options.Int["sample_rate"]; set => Options.Int["sample_rate"] = value; }

///<summary><para>(1)</para>The channels</summary>
[Description(@"The channels")]
[DefaultValue(1)]
public int? channels { get => Options.Int["channels"]; set => Options.Int["channels"] = value; }

///<summary><para>(null)</para>The ch_layout</summary>
[Description(@"The ch_layout")]
public ChannelLayouts? ch_layout { get => Options.ChannelLayout["ch_layout"]; set => Options.ChannelLayout["ch_layout"] = value; }
    }
}
