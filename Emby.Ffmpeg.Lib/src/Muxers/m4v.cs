/*
 * Declares the m4v raw video output format for MuxerBase: its key, description, m4v extension and
 * mpeg4 video codec, with no MIME type, no audio or subtitle codec and no options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.Muxers
{
    //TYPE: muxer
    [Serializable]
    public sealed class m4v : MuxerBase
    {
        private const string ConstKey = @"m4v";
        private const string ConstDescription = @"raw MPEG-4 video";
        private static readonly string[] ConstExtensions = new[] {@"m4v"};
        private const string ConstMimeType = null;
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Media.Model.Enums.VideoMediaTypes.mpeg4;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public m4v() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// This is a shared static collection, so every m4v instance hands the same empty
        /// OptionDefCollection to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
