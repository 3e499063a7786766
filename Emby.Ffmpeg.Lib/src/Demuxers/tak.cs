/*
 * Describes the raw TAK demuxer, which has one extension and one integer option. The key,
 * description, extension and option table go to DemuxerBase. The raw_packet_size property reads
 * and writes the base's Options store by the same name.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    ///<summary>
    ///raw TAK
    ///</summary>
    [Serializable()]
    public sealed class tak : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "tak";
        private const string ConstDescription = "raw TAK";
        private static readonly string[] ConstExtensions = new string[]{"tak"};
        public tak(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// raw_packet_size defaults to 1024, and its declared range of 1 to int.MaxValue leaves
        /// zero and negatives out. Its help text is empty, so the property's summary only restates
        /// the name.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
			new OptionDefInt("raw_packet_size", "", 1024, AvOptionFlags.Decoding, 1, int.MaxValue)};

///<summary><para>(1024)</para>The raw_packet_size</summary>
[Description(@"The raw_packet_size")]
[DefaultValue(1024)]
public int? raw_packet_size { get => Options.Int["raw_packet_size"]; set => Options.Int["raw_packet_size"] = value; }
    }
}
