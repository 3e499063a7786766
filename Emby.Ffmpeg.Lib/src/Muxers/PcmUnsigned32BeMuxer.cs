/*
 * Describes the raw unsigned 32-bit big-endian PCM audio format by giving MuxerBase a key, a
 * description and an audio codec. Video, subtitle and MIME type are null and no extension is
 * listed, so only the key identifies the format.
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
    public sealed class PcmUnsigned32BeMuxer : MuxerBase
    {
        private const string ConstKey = "u32be";
        private const string ConstDescription = "PCM unsigned 32-bit big-endian";
        private static readonly string[] ConstExtensions = { };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// Four bytes per sample with the most significant byte first, so the value 0x01020304
        /// becomes 01 02 03 04.
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_u32be;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public PcmUnsigned32BeMuxer() : base(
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
        /// This static collection is initialized before the first instance and shared by all
        /// instances, so changing it changes the definitions for all of them.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    }
}
