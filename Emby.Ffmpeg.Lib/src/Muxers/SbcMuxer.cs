/*
 * Defines the "sbc" muxer from static values. It is one of only two muxers shown with a MIME type
 * set, here "audio/x-sbc", and it lists two extensions. The constructor passes these, with the
 * default audio codec sbc and the option list, to MuxerBase positionally.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class SbcMuxer : MuxerBase
    {
        private const string ConstKey = "sbc";
        private const string ConstDescription = "raw SBC";
        private const string ConstMimeType = "audio/x-sbc";
        /// <summary>
        /// The array holds two entries, "sbc" and "msbc", in that order and without leading dots.
        /// </summary>
        private static readonly IEnumerable<string> ConstExtensions = new string[2] { "sbc", "msbc" };
        /// <summary>
        /// new() produces a nullable with no value, so the video and subtitle defaults are null.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = new();
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = new Emby.Media.Model.Enums.AudioMediaTypes?(Emby.Media.Model.Enums.AudioMediaTypes.sbc);
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = new();

        /// <summary>
        /// Static, so every instance shares this one empty collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
            = new OptionDefCollection();

        public SbcMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
