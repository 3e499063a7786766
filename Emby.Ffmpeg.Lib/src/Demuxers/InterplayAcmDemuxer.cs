/*
 * Defines the "acm" demuxer with one decoding option, raw_packet_size. The option is declared in
 * OptionDefinitions and mirrored by a nullable int property over the inherited Options store.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Muxers;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    [Serializable]
    public sealed class InterplayAcmDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const string ConstKey = "acm";
        private const string ConstDescription = "Interplay ACM";
        /// <summary>
        /// Reuses ConstKey, so acm is the only extension.
        /// </summary>
        private static readonly string[] ConstExtensions = {ConstKey};

        public InterplayAcmDemuxer()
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
