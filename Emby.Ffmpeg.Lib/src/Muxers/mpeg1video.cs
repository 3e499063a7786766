using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    ///     Muxer - "mpeg1video" - "raw MPEG-1 video"
    /// </summary>
    /// <seealso href="https://github.com/FFmpeg/FFmpeg/blob/release/4.0/libavformat/mpeg1video.c#L46" />
    [Serializable]
    public sealed class mpeg1video : MuxerBase
    {
        private const string ConstKey = @"mpeg1video";
        private const string ConstDescription = @"raw MPEG-1 video";
        /// <summary>
        /// Shares mpg and mpeg with the program-stream muxer; only m1v is unique to this one.
        /// </summary>
        private static readonly string[] ConstExtensions = {@"mpg", @"mpeg", @"m1v"};
        private const string ConstMimeType = @"video/mpeg";
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg1video;
        /// <summary>
        /// Null because a raw video stream carries no audio, so there is no default audio codec.
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// The definition collection is empty, so this muxer takes no options.
        /// </summary>
        public mpeg1video() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        ///     Return option definitions that is used for validation and return values of options
        /// </summary>
        /// <returns></returns>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
