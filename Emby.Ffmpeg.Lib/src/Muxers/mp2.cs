/*
 * Describes the MP2 audio output format to the muxer layer. The parameterless constructor passes
 * fixed constants to MuxerBase: the key, description, file extensions, MIME type and one codec
 * slot per media kind. It also passes an empty option-definition collection, so this format offers
 * no settable options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    ///     MP2 (MPEG audio layer 2)
    /// </summary>
    [Serializable]
    public sealed class mp2 : MuxerBase
    {
        private const string ConstKey = "mp2";
        private const string ConstDescription = "MP2 (MPEG audio layer 2)";
        private static readonly string[] ConstExtensions = {
            "mp2",
            "m2a",
            "mpa"
        };

        private const string ConstMimeType = "audio/mpeg";
        /// <summary>
        /// Only the audio slot is filled, while the video and subtitle slots stay null, so the
        /// format names no codec for those media.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp2;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public mp2() : base(ConstKey,
                            ConstDescription,
                            ConstExtensions,
                            ConstMimeType,
                            ConstVideoCodec,
                            ConstAudioCodec,
                            ConstSubtitleCodec,
                            OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
