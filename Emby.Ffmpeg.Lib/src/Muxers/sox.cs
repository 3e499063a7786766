/*
 * Describes the SoX native muxer, which is audio only. Its audio codec is AudioMediaTypes.Unknown
 * rather than null, its extension is sox, and it has no MIME type and no options, all passed to
 * MuxerBase by the constructor.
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
    public sealed class sox : MuxerBase
    {
        private const string ConstKey = "sox";
        private const string ConstDescription = "SoX native";
        private static readonly string[] ConstExtensions = new[] { "sox" };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.Unknown;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// This collection is empty, so instances expose no muxer options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public sox() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
