/*
 * Registers raw unsigned 8-bit PCM audio by passing its key, description, one extension and audio
 * codec to the MuxerBase constructor. All other codecs and the MIME type are null.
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
    public sealed class PcmUnsigned8Muxer : MuxerBase
    {
        /// <summary>
        /// The key carries no byte-order suffix because a one-byte sample has no byte order.
        /// </summary>
        private const string ConstKey = "u8";
        private const string ConstDescription = "PCM unsigned 8-bit";
        private static readonly string[] ConstExtensions = { "ub" };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// In unsigned 8-bit samples, silence sits at the midpoint 128 rather than at 0.
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_u8;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public PcmUnsigned8Muxer() : base(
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
        /// This collection is static and shared by all instances, and it is initialized before the
        /// constructor hands it to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    }
}
