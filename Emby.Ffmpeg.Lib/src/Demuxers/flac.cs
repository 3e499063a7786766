/*
 * Describes the raw FLAC demuxer, which reuses its key as its only extension and has a single
 * integer option, raw_packet_size. The option's property is a pass-through to the inherited
 * Options entry of that name.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;


namespace Emby.Ffmpeg.Lib.Demuxers
{
    [System.Serializable]
    public sealed class flac : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "flac";
        private const string ConstDescription = "raw FLAC";
        private static readonly string[] ConstExtensions = new string[]
        {
            ConstKey
        };
        public flac() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
