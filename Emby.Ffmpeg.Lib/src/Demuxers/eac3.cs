/*
 * Describes the raw E-AC-3 demuxer, whose key also serves as its only extension, and its one
 * integer option, raw_packet_size. The property below holds no state of its own. It reads and
 * writes the inherited Options entry whose name matches the definition.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class eac3 : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "eac3";
        private const string ConstDescription = "raw E-AC-3";
        private static readonly string[] ConstExtensions = new string[]
        {
            ConstKey
        };
        public eac3() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
                new OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue),
        };
        [Description("The raw_packet_size")]
        [DefaultValue(1024)]
        public int? raw_packet_size
        {
            get { return Options.Int["raw_packet_size"]; }
            set { Options.Int["raw_packet_size"] = value; }
        }
    }
}
