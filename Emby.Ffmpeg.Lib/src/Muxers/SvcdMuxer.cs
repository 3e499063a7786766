#pragma warning disable 108, 114, 1591

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// MPEG-2 program stream with MPEG-2 video and MP2 audio defaults, written with the vob
    /// extension and two integer options.
    /// </summary>
    [Serializable]
    public sealed class SvcdMuxer : MuxerBase
    {
        /// <summary>
        /// Both options below share this flag, which marks them as encoding parameters.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "svcd";
        private const string ConstDescription = "MPEG-2 PS (SVCD)";
        private static readonly string[] ConstExtensions = { "vob" };
        private const string ConstMimeType = "video/mpeg";
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg2video;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp2;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public SvcdMuxer() : base(
            key: ConstKey,
            description: ConstDescription,
            extensions: ConstExtensions,
            mimeType: ConstMimeType,
            videoCodec: ConstVideoCodec,
            audioCodec: ConstAudioCodec,
            subtitleCodec: ConstSubtitleCodec,
            optionDefinitions: OptionDefinitions)
        {

        }

        /// <summary>
        /// Initialized before any constructor runs, and it can use ConstFlags1 here because that is
        /// a compile-time constant. muxrate has a floor of 0 and no ceiling (max null); preload
        /// runs from 0 to int.MaxValue, and its default of 500000 microseconds is half a second.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefInt(key: "muxrate" , description: "" , defaultValue: (int)0 , flags: ConstFlags1 , min: (int)0, max: null),
            new OptionDefInt(key: "preload" , description: "Initial demux-decode delay in microseconds." , defaultValue: (int)500000 , flags: ConstFlags1 , min: (int)0, max: (int)2147483647)
        };
        /// <summary>
        /// The 0 here matches the muxrate definition's defaultValue, but the attribute and the
        /// definition are set separately, so a change to one must be copied to the other.
        /// </summary>
        [DefaultValue((int)0)]
        [Description("The muxrate")]
        public int? muxrate { get => Options.Int["muxrate"]; set => Options.Int["muxrate"] = value; }
        /// <summary>
        /// This must stay equal to the definition's defaultValue of 500000.
        /// </summary>
        [DefaultValue((int)500000)]
        [Description("Initial demux-decode delay in microseconds.")]
        public int? preload { get => Options.Int["preload"]; set => Options.Int["preload"] = value; }
    }
}
