/*
 * Registers the output format keyed uncodedframecrc, which the description marks as being for
 * testing. It sets a video codec and an audio codec with no extension, MIME type or subtitle
 * codec, by passing these constants to the MuxerBase constructor.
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
    public sealed class uncodedframecrc : MuxerBase
    {
        private const string ConstKey = "uncodedframecrc";
        private const string ConstDescription = "uncoded framecrc testing";
        /// <summary>
        /// With no extension listed, the format can only be selected by its key.
        /// </summary>
        private static readonly string[] ConstExtensions = { };
        private const string ConstMimeType = null;
        /// <summary>
        /// The video codec is wrapped_avframe, and the audio codec on the next line is pcm_s16le,
        /// so this format sets codecs for two stream kinds.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.wrapped_avframe;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16le;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public uncodedframecrc() : base(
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
        /// The static collection is created before any instance constructor runs, and every
        /// instance shares the same object.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    }
}
