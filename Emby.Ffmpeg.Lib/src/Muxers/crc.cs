/*
 * Declares the crc muxer, with raw video and 16-bit little-endian PCM audio as its default codecs
 * and no extensions, MIME type or subtitle codec. The constructor passes these constants and an
 * empty option collection to MuxerBase.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Ffmpeg.Model.Features.Muxers;
    using Ffmpeg.Model.Options.Collections;
    using System;

    [Serializable]
    public sealed class crc : MuxerBase
    {
        private const string ConstKey = "crc";
        private const string ConstDescription = "CRC testing";
        private static readonly string[] ConstExtensions = new string[] { };
        private const string ConstMimeType = null;
        /// <summary>
        /// Unlike the audio-only muxers, both a video and an audio default are set here.
        /// </summary>
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Media.Model.Enums.VideoMediaTypes.rawvideo;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Media.Model.Enums.AudioMediaTypes.pcm_s16le;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public crc() : base
        (
            ConstKey, ConstDescription, ConstExtensions, ConstMimeType,
            ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions
        )
        { }

        /// <summary>
        /// Empty, so no options are defined for this muxer.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
