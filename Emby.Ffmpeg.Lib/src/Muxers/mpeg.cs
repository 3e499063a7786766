/*
 * Describes the ffmpeg "mpeg" program-stream muxer: fixed constants and a static option-definition
 * collection go to MuxerBase on construction. The two nullable properties then read and write the
 * inherited Options.Int store under the same names that OptionDefinitions declares.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    ///     Muxer - "mpeg" - "MPEG-1 Systems / MPEG program stream"
    /// </summary>
    /// <seealso href="https://github.com/FFmpeg/FFmpeg/blob/release/4.0/libavformat/mpeg.c#L1544" />
    [Serializable]
    public sealed class mpeg : MuxerBase
    {
        /// <summary>
        /// Both option definitions below share this Encoding flag, so they apply to output.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = @"mpeg";
        private const string ConstDescription = @"MPEG-1 Systems / MPEG program stream";
        /// <summary>
        /// A file ending in either "mpg" or "mpeg" maps to this muxer.
        /// </summary>
        private static readonly string[] ConstExtensions = {@"mpg", @"mpeg"};
        private const string ConstMimeType = @"video/mpeg";
        /// <summary>
        /// Default streams are mpeg1video plus mp2 audio; the subtitle codec is null, so there is
        /// no default subtitle stream.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg1video;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp2;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public mpeg() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
            
        }
        
        /// <summary>
        ///     Return option definitions that is used for validation and return values of options
        /// </summary>
        /// <returns></returns>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(@"muxrate", @"", 0, ConstFlags1, 0),
            new OptionDefInt(@"preload", @"Initial demux-decode delay in microseconds.", 500000, ConstFlags1, 0, int.MaxValue)
        };
        
        ///<summary>
        ///The muxrate
        ///Default = 0
        ///</summary>
        [Description(@"The muxrate")]
        [DefaultValue(0)]
        public int? muxrate
        {
            // The string key matches the name declared in OptionDefinitions; keep them identical
            // when renaming.
            get => Options.Int[@"muxrate"];
            set => Options.Int[@"muxrate"] = value;
        }
        
        ///<summary>
        ///Initial demux-decode delay in microseconds.
        ///Default = 500000
        ///</summary>
        [Description(@"Initial demux-decode delay in microseconds.")]
        [DefaultValue(500000)]
        public int? preload
        {
            // Values are in microseconds, so the default 500000 equals 0.5 seconds.
            get => Options.Int[@"preload"];
            set => Options.Int[@"preload"] = value;
        }
    }
}
