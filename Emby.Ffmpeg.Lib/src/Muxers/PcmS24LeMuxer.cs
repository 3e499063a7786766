/*
 * Defines the "s24le" muxer from fixed static values: key, description, an empty extension list, a
 * null MIME type, and pcm_s24le as the default audio codec. The parameterless constructor forwards
 * all of them, plus the option list, to MuxerBase in a fixed positional order.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class PcmS24LeMuxer : MuxerBase
    {
        private const string ConstKey = "s24le";
        private const string ConstDescription = "PCM signed 24-bit little-endian";
        private const string ConstMimeType = null;
        private static readonly IEnumerable<string> ConstExtensions = new string[0];
        /// <summary>
        /// new() yields a nullable without a value, so this muxer has no default video codec, and
        /// the subtitle field below has none either.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = new();
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = new Emby.Media.Model.Enums.AudioMediaTypes?(Emby.Media.Model.Enums.AudioMediaTypes.pcm_s24le);
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = new();

        /// <summary>
        /// Static, so every instance hands the same empty option collection to the base
        /// constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
            = new OptionDefCollection();

        public PcmS24LeMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
