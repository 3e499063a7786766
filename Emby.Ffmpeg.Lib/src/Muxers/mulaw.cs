/*
 * Describes the raw PCM mu-law muxer: audio only with pcm_mulaw, the .ul extension, no MIME type
 * and no settings, all passed to MuxerBase by the constructor.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;
using System.Xml.Serialization;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]

    public sealed class mulaw
        : MuxerBase
    {
        private const string ConstKey = "mulaw";
        private const string ConstDescription = "PCM mu-law";
        private static readonly string[] ConstExtensions = new[] { "ul" };
        /// <summary>
        /// The MIME type is null, so no MIME string is supplied to the base for this format.
        /// </summary>
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_mulaw;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public mulaw() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// The option table is empty, which is why the Options region holds no properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #region Options

        #endregion Options

    }
}
