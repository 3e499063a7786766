/*
 * Defines the raw "ac3" demuxer. Its one decoding option, raw_packet_size, is declared in
 * OptionDefinitions and read or written through a nullable int property keyed by the same name.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <summary>
    /// Written fully qualified because System is not imported in this file.
    /// </summary>
    [System.Serializable]
    public sealed class RawAc3Demuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "ac3";
        private const string ConstDescription = "raw AC-3";
        private static readonly string[] ConstExtensions = {ConstKey};

        public RawAc3Demuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue)
        };

        [Description("The raw_packet_size")]
        [DefaultValue(1024)]
        public int? raw_packet_size
        {
            get => Options.Int["raw_packet_size"];
            set => Options.Int["raw_packet_size"] = value;
        }
    }
}
