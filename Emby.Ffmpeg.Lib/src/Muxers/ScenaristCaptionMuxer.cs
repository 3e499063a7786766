/*
 * Defines the "scc" muxer as a subtitle-only format from static values: key, description, one
 * extension "scc" and a null MIME type. The constructor hands these, along with the codec defaults
 * and the option list, to MuxerBase in positional order.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class ScenaristCaptionMuxer : MuxerBase
    {
        private const string ConstKey = "scc";
        private const string ConstDescription = "Scenarist Closed Captions";
        private const string ConstMimeType = null;
        private static readonly IEnumerable<string> ConstExtensions = new string[1] { "scc" };
        /// <summary>
        /// The empty new() leaves both the video and audio defaults below null.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = new();
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = new();
        /// <summary>
        /// This is a real enum value, Unknown, not null, so the subtitle default HasValue is true
        /// even though the codec is not named.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = new Emby.Media.Model.Enums.SubtitleMediaTypes?(Emby.Media.Model.Enums.SubtitleMediaTypes.Unknown);

        /// <summary>
        /// Static and shared by every instance of this class, and empty as created here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
            = new OptionDefCollection();

        public ScenaristCaptionMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
