/*
 * Defines the "s32be" muxer with no logic of its own. Static fields give the key, the description,
 * no extensions, no MIME type and a default audio codec of pcm_s32be. The constructor passes these
 * to MuxerBase in positional order, together with the option list.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class PcmS32BeMuxer : MuxerBase
    {
        private const string ConstKey = "s32be";
        private const string ConstDescription = "PCM signed 32-bit big-endian";
        private const string ConstMimeType = null;
        private static readonly IEnumerable<string> ConstExtensions = new string[0];
        /// <summary>
        /// The empty new() leaves this nullable without a value, so the video default is null. The
        /// subtitle default below is null for the same reason.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = new();
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = new Emby.Media.Model.Enums.AudioMediaTypes?(Emby.Media.Model.Enums.AudioMediaTypes.pcm_s32be);
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = new();

        /// <summary>
        /// A single static, empty collection that every instance of this class shares.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
            = new OptionDefCollection();

        public PcmS32BeMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
