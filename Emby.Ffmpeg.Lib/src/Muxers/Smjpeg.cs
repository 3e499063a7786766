/*
 * Describes the smjpeg muxer through fixed metadata only: mjpeg video paired with pcm_s16le audio,
 * with no subtitle codec, no MIME type and no file extensions, all passed to MuxerBase by the
 * constructor.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class smjpeg : MuxerBase
    {
        private const string ConstKey = "smjpeg";
        private const string ConstDescription = "Loki SDL MJPEG";
        private static readonly string[] ConstExtensions = new string[0];
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mjpeg;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16le;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// This collection is empty, so the muxer exposes no settable options, and every
        /// constructor call passes this same static collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public smjpeg() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
