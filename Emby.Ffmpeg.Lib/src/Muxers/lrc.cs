/*
 * Declares the lrc lyrics output format: its key, description, lrc extension and subtitle codec go
 * to MuxerBase, with no MIME type and an empty option set.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.Muxers
{
    //TYPE: muxer
    [Serializable]
    public sealed class lrc : MuxerBase
    {
        private const string ConstKey = @"lrc";
        private const string ConstDescription = @"LRC lyrics";
        private static readonly string[] ConstExtensions = new[] {@"lrc"};
        private const string ConstMimeType = null;
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = Media.Model.Enums.SubtitleMediaTypes.subrip;

        /// <summary>
        /// Arguments follow the base constructor's order: key, description, extensions and MIME
        /// type, then the video, audio and subtitle codecs, then the options.
        /// </summary>
        public lrc() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
