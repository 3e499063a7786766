using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    ///     Muxer - "mpeg2video" - "raw MPEG-2 video"
    /// </summary>
    /// <seealso href="https://github.com/FFmpeg/FFmpeg/blob/release/4.0/libavformat/mpeg1video.c#L54" />
    [Serializable]
    public sealed class mpeg2video : MuxerBase
    {
        /// <summary>
        /// This is the container name; the codec with the same name is set separately below.
        /// </summary>
        private const string ConstKey = @"mpeg2video";
        private const string ConstDescription = @"raw MPEG-2 video";
        private static readonly string[] ConstExtensions = {@"m2v"};
        /// <summary>
        /// Null, so no MIME type is given for this format, unlike raw MPEG-1 video, which uses
        /// video/mpeg.
        /// </summary>
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg2video;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Passes an empty definition collection, so no options are accepted.
        /// </summary>
        public mpeg2video() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        ///     Return option definitions that is used for validation and return values of options
        /// </summary>
        /// <returns></returns>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
