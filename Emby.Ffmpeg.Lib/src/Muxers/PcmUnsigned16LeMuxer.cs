/*
 * Registers the raw unsigned 16-bit little-endian PCM audio format by handing fixed constants to
 * the MuxerBase constructor. The audio codec and one extension are set, while video, subtitle and
 * MIME type stay null.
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
    public sealed class PcmUnsigned16LeMuxer : MuxerBase
    {
        private const string ConstKey = "u16le";
        private const string ConstDescription = "PCM unsigned 16-bit little-endian";
        /// <summary>
        /// This is the only extension tied to this format; the big-endian 16-bit variant lists
        /// none.
        /// </summary>
        private static readonly string[] ConstExtensions = { "uw" };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// Little-endian writes the low byte first, so the sample value 258 is stored as bytes 0x02
        /// 0x01.
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_u16le;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public PcmUnsigned16LeMuxer() : base(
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
        /// The collection is created once per class before the first instance is built, and all
        /// instances share it, so anything added here affects all of them.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    }
}
