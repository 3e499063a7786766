/*
 * Describes the SubRip subtitle muxer, with subrip as its only codec, the srt extension taken from
 * the key and the application/x-subrip MIME type. It has no video or audio codec, and the
 * constructor passes all of this to MuxerBase with an empty option set.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class srt : MuxerBase
    {
        private const string ConstKey = "srt";
        private const string ConstDescription = "SubRip subtitle";
        private static readonly string[] ConstExtensions = new[] { ConstKey };
        private const string ConstMimeType = "application/x-subrip";
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = SubtitleMediaTypes.subrip;

        /// <summary>
        /// This collection is empty, so the muxer has no options of its own.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public srt() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
