/*
 * Registers the SWF output format, which sets both a video and an audio codec, together with an
 * extension and a MIME type, by passing them by name to MuxerBase. Only the subtitle codec is
 * null.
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
    public sealed class SwfMuxer : MuxerBase
    {
        private const string ConstKey = "swf";
        private const string ConstDescription = "SWF (ShockWave Flash)";
        private static readonly string[] ConstExtensions = { "swf" };
        private const string ConstMimeType = "application/x-shockwave-flash";
        /// <summary>
        /// Video defaults to flv1 and audio to mp3 (next line), so the format declares a codec for
        /// two stream kinds at once.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.flv1;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp3;
        /// <summary>
        /// The format declares no subtitle codec, so this is left null.
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public SwfMuxer() : base(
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
        /// This static collection is initialized before the first instance is created, and all
        /// instances share it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    }
}
