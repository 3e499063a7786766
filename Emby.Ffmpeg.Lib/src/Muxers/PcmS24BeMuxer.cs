/*
 * Defines the "s24be" muxer entirely from static values: its key, its description, no file
 * extensions, no MIME type and pcm_s24be as the only default codec. The parameterless constructor
 * passes these to MuxerBase positionally, so the argument order has to match the base
 * constructor's parameter order.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class PcmS24BeMuxer : MuxerBase
    {
        private const string ConstKey = "s24be";
        private const string ConstDescription = "PCM signed 24-bit big-endian";
        private const string ConstMimeType = null;
        private static readonly IEnumerable<string> ConstExtensions = new string[0];
        /// <summary>
        /// Calling new() on a nullable enum gives a value with no HasValue, so the video and
        /// subtitle defaults here are null.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = new();
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = new Emby.Media.Model.Enums.AudioMediaTypes?(Emby.Media.Model.Enums.AudioMediaTypes.pcm_s24be);
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = new();

        /// <summary>
        /// Created once and static, so every instance of this class shares this same empty
        /// collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
            = new OptionDefCollection();

        public PcmS24BeMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
