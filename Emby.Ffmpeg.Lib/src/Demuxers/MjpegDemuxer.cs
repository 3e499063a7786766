/*
 * Describes the raw MJPEG video demuxer: its key, its description, three extensions (mjpg, mjpeg,
 * mpo) and two decoding options, framerate and raw_packet_size. The constructor passes all four to
 * the shared base. The properties are typed views over the Options store, each indexed by the key
 * used in OptionDefinitions.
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
    public sealed class MjpegDemuxer : DemuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;


        private const string ConstKey = "mjpeg";
        private const string ConstDescription = "raw MJPEG video";
        /// <summary>
        /// All three extensions map to the one "mjpeg" key.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { "mjpg", "mjpeg", "mpo" };

        public MjpegDemuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// raw_packet_size starts at 1024 and accepts 1 up to int.MaxValue, and framerate is a
        /// video rate with a null default. Renaming a key here also requires renaming the matching
        /// indexer key in its property.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefVideoRate(key: "framerate", description: "", defaultValue: null, flags: ConstFlags1),
            new OptionDefInt(key: "raw_packet_size", description: "", defaultValue: 1024, flags: ConstFlags1, min: 1, max: int.MaxValue),
        };

        /// <summary>
        /// The framerate
        /// </summary>
        [Description("The framerate")]
        [DefaultValue(null)]
        public Rational? framerate { get => Options.VideoRate["framerate"]; set => Options.VideoRate["framerate"] = value; }
        /// <summary>
        /// The raw_packet_size
        /// </summary>
        [Description("The raw_packet_size")]
        [DefaultValue(1024)]
        public int? raw_packet_size { get => Options.Int["raw_packet_size"]; set => Options.Int["raw_packet_size"] = value; }
    }
}
