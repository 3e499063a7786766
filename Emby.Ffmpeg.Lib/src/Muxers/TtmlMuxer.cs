#pragma warning disable 108, 114, 1591

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// TTML subtitle output with a text/ttml MIME type. The only default codec is for subtitles.
    /// </summary>
    [Serializable]
    public sealed class TtmlMuxer : MuxerBase
    {
        private const string ConstKey = "ttml";
        private const string ConstDescription = "TTML subtitle";
        /// <summary>
        /// Static and shared, so changing an element changes the one array that every instance
        /// passes on.
        /// </summary>
        private static readonly string[] ConstExtensions = { "ttml" };
        private const string ConstMimeType = "text/ttml";
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = SubtitleMediaTypes.ttml;

        /// <summary>
        /// Parameterless; the base receives the same values on every call.
        /// </summary>
        public TtmlMuxer() : base(
            key: ConstKey,
            description: ConstDescription,
            extensions: ConstExtensions,
            mimeType: ConstMimeType,
            videoCodec: ConstVideoCodec,
            audioCodec: ConstAudioCodec,
            subtitleCodec: ConstSubtitleCodec,
            optionDefinitions: OptionDefinitions)
        {

        }

        /// <summary>
        /// Empty, so this format defines no options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    }
}
