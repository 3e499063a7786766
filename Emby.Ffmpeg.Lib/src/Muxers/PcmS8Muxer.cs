/*
 * Defines the "s8" muxer from static values: key, description, a single extension "sb", no MIME
 * type, and pcm_s8 as the only default codec. The parameterless constructor passes them to
 * MuxerBase positionally, together with the option list.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class PcmS8Muxer : MuxerBase
    {
        private const string ConstKey = "s8";
        private const string ConstDescription = "PCM signed 8-bit";
        private const string ConstMimeType = null;
        /// <summary>
        /// This holds a single entry, given without a leading dot, while the other PCM muxers shown
        /// have empty extension lists.
        /// </summary>
        private static readonly IEnumerable<string> ConstExtensions = new string[1] { "sb" };
        /// <summary>
        /// An empty new() leaves this null, so the muxer gives no default video codec, and the
        /// subtitle field below has none either.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = new();
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = new Emby.Media.Model.Enums.AudioMediaTypes?(Emby.Media.Model.Enums.AudioMediaTypes.pcm_s8);
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = new();

        /// <summary>
        /// Static, so every instance of this class shares this one empty option collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
            = new OptionDefCollection();

        public PcmS8Muxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
