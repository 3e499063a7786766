/*
 * Describes a muxer that writes a single JPEG image. It fixes the key, the description, the
 * image/jpeg MIME type and mjpeg as the only video codec, and passes these with an empty option
 * set to MuxerBase when an instance is built.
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
    public sealed class singlejpeg : MuxerBase
    {
        private const string ConstKey = "singlejpeg";
        private const string ConstDescription = "JPEG single image";
        /// <summary>
        /// This array is empty, so no file extension is associated with this muxer.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[0];
        private const string ConstMimeType = "image/jpeg";
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mjpeg;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public singlejpeg() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
