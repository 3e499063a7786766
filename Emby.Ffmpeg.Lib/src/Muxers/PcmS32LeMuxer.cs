/*
 * Defines the "s32le" muxer from static constants alone: key, description, no extensions, a null
 * MIME type and pcm_s32le as the sole default codec. The parameterless constructor hands these,
 * with the option list, to MuxerBase in the order that constructor's parameters expect.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class PcmS32LeMuxer : MuxerBase
    {
        private const string ConstKey = "s32le";
        private const string ConstDescription = "PCM signed 32-bit little-endian";
        private const string ConstMimeType = null;
        private static readonly IEnumerable<string> ConstExtensions = new string[0];
        /// <summary>
        /// new() on the nullable type creates one with no value, so the video and subtitle defaults
        /// are null and only audio is set.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = new();
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = new Emby.Media.Model.Enums.AudioMediaTypes?(Emby.Media.Model.Enums.AudioMediaTypes.pcm_s32le);
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = new();

        /// <summary>
        /// Static and initialised once, so every instance of this class shares this same empty
        /// collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
            = new OptionDefCollection();

        public PcmS32LeMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
