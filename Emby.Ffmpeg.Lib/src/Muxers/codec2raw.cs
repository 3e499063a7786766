/*
 * Declares the codec2raw muxer, with codec2 audio as its only default codec and no extension, MIME
 * type, video or subtitle codec. Its constructor passes these constants and an empty option
 * collection to MuxerBase.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Ffmpeg.Model.Features.Muxers;
    using Ffmpeg.Model.Options.Collections;
    using System;

    [Serializable]
    public sealed class codec2raw : MuxerBase
    {
        private const string ConstKey = "codec2raw";
        private const string ConstDescription = "raw codec2 muxer";
        /// <summary>
        /// An empty array, not null, so no file extension is declared for this muxer.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[] { };
        private const string ConstMimeType = null;
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Media.Model.Enums.AudioMediaTypes.codec2;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public codec2raw() : base
        (
            ConstKey, ConstDescription, ConstExtensions, ConstMimeType,
            ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions
        )
        { }

        /// <summary>
        /// Empty, so this muxer defines no options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
