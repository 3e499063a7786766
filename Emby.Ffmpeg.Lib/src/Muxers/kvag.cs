/*
 * Declares the kvag output format for MuxerBase with its key, description and the vag extension,
 * but with no MIME type, no codec of any kind and no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.Muxers
{
    //TYPE: muxer
    [Serializable]
    public sealed class kvag : MuxerBase
    {
        private const string ConstKey = @"kvag";
        private const string ConstDescription = @"Simon & Schuster Interactive VAG";
        private static readonly string[] ConstExtensions = new[] {@"vag"};
        private const string ConstMimeType = null;
        /// <summary>
        /// All three codec fields are null, so the constructor passes null for every stream kind.
        /// </summary>
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public kvag() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// Empty, because kvag has no settings of its own.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
