/*
 * Declares the mjpeg raw video output format for MuxerBase: its key, description, two extensions,
 * video/x-mjpeg MIME type and mjpeg video codec, with no audio or subtitle codec and no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.Muxers
{
    //TYPE: muxer
    [Serializable]
    public sealed class mjpeg : MuxerBase
    {
        private const string ConstKey = @"mjpeg";
        private const string ConstDescription = @"raw MJPEG video";
        /// <summary>
        /// Two extensions are listed, mjpg first and then mjpeg, and both go to the base in this
        /// order.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] {@"mjpg", @"mjpeg"};
        private const string ConstMimeType = @"video/x-mjpeg";
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Media.Model.Enums.VideoMediaTypes.mjpeg;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public mjpeg() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
