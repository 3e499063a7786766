/*
 * Declares the codec2 muxer, with the file extension c2 and codec2 audio as its only default
 * codec. It has no video, subtitle or MIME type, and its constructor passes these constants and an
 * empty option collection to MuxerBase.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Ffmpeg.Model.Features.Muxers;
    using Ffmpeg.Model.Options.Collections;
    using System;

    [Serializable]
    public sealed class codec2 : MuxerBase
    {
        private const string ConstKey = "codec2";
        private const string ConstDescription = "codec2 .c2 muxer";
        private static readonly string[] ConstExtensions = new string[] { "c2" };
        private const string ConstMimeType = null;
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Media.Model.Enums.AudioMediaTypes.codec2;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public codec2() : base
        (
            ConstKey, ConstDescription, ConstExtensions, ConstMimeType,
            ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions
        )
        { }

        /// <summary>
        /// No options are defined here, but a collection instance rather than null is still given
        /// to the base constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
