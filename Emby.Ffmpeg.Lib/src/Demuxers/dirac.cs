/*
 * Describes the raw Dirac demuxer, which lists no file extensions. Its constructor hands
 * DemuxerBase a static list of two options. The framerate and raw_packet_size properties read and
 * write those options by the same names in the VideoRate and Int stores.
 */
namespace Emby.Ffmpeg.Lib.Demuxers
{
    using System;
    using System.ComponentModel;
    using Demuxers = Emby.Ffmpeg.Lib.Demuxers;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;

    [Serializable]
    public sealed class dirac : DemuxerBase
    {
        private const string ConstKey = nameof(dirac);
        private const string ConstDescription = "raw Dirac";
        private static readonly string[] ConstExtensions = new string[] { };

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        public dirac() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        public static new OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefVideoRate(nameof(framerate), "", null, ConstFlags1),
            new OptionDefInt(nameof(raw_packet_size), "", 1024, ConstFlags1, 1, int.MaxValue),
        };

        [DefaultValue(null)]
        [Description("The framerate")]
        public Rational? framerate { get => Options.VideoRate[nameof(framerate)]; set => Options.VideoRate[nameof(framerate)] = value; }

        /// <summary>
        /// DefaultValue(1024) repeats the definition's default and must be changed together with
        /// it.
        /// </summary>
        [DefaultValue(1024)]
        [Description("The raw_packet_size")]
        public int? raw_packet_size { get => Options.Int[nameof(raw_packet_size)]; set => Options.Int[nameof(raw_packet_size)] = value; }
    }
}
