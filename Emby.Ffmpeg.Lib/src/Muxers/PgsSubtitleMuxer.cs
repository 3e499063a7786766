/*
 * Registers a raw subtitle output format that carries HDMV presentation graphic stream subtitles,
 * using constants passed to the MuxerBase constructor. It sets a subtitle codec instead of an
 * audio or video one and gives both an extension and a MIME type.
 */
#pragma warning disable 108, 114, 1591

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class PgsSubtitleMuxer : MuxerBase
    {
        /// <summary>
        /// The key and the single extension are both the same string, "sup".
        /// </summary>
        private const string ConstKey = "sup";
        private const string ConstDescription = "raw HDMV Presentation Graphic Stream subtitles";
        private static readonly string[] ConstExtensions = { "sup" };
        private const string ConstMimeType = "application/x-pgs";
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        /// <summary>
        /// This is the only codec set; the video and audio codecs above are null because the format
        /// carries no media besides subtitles.
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = SubtitleMediaTypes.hdmv_pgs_subtitle;

        public PgsSubtitleMuxer() : base(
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
        /// The static collection is ready before any instance exists and is shared by all of them.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    }
}
