/*
 * Describes the raw MLP demuxer with a single decoding option, raw_packet_size, whose property
 * reads and writes the Options entry under that same key.
 */
#pragma warning disable CS0419, CS1570, CS1573, CS1574, CS1580, CS1581, CS1584, CS1591, CS1712
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;
    using System.ComponentModel;
    using System;
    [System.Serializable]
    public sealed class MlpDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;


        private const string ConstKey = "mlp";
        private const string ConstDescription = "raw MLP";
        /// <summary>
        /// The only extension is the key itself, so changing ConstKey also changes the registered
        /// extension.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { ConstKey };

        public MlpDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// The default packet size is 1024 and the accepted range is 1 to int.MaxValue. The
        /// property's DefaultValue attribute repeats the 1024, so both must change together.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(key: "raw_packet_size", description: "", defaultValue: 1024, flags: ConstFlags1, min: 1, max: int.MaxValue),
        };

        /// <summary>
        /// The raw_packet_size
        /// </summary>
        [Description("The raw_packet_size")]
        [DefaultValue(1024)]
        public int? raw_packet_size { get => Options.Int["raw_packet_size"]; set => Options.Int["raw_packet_size"] = value; }
    }
}
