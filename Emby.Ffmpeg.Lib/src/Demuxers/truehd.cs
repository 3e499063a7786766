/*
 * Describes the raw TrueHD demuxer, which has one extension and one integer option. The key,
 * description, extension and option table go to DemuxerBase. raw_packet_size maps to the base's
 * Options store by the same name.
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
    ///raw TrueHD
    ///</summary>
    [Serializable()]
    public sealed class truehd : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "truehd";
        private const string ConstDescription = "raw TrueHD";
        /// <summary>
        /// The extension "thd" differs from the key "truehd", so the key and the extension are
        /// separate values and neither is derived from the other.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[]{"thd"};
        public truehd(): base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }
        /// <summary>
        /// raw_packet_size defaults to 1024 with a declared range of 1 to int.MaxValue, so 0 falls
        /// outside it. The help text is empty, and the property's summary only repeats the name.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
			new OptionDefInt("raw_packet_size", "", 1024, AvOptionFlags.Decoding, 1, int.MaxValue)};

///<summary><para>(1024)</para>The raw_packet_size</summary>
[Description(@"The raw_packet_size")]
[DefaultValue(1024)]
public int? raw_packet_size { get => Options.Int["raw_packet_size"]; set => Options.Int["raw_packet_size"] = value; }
    }
}
