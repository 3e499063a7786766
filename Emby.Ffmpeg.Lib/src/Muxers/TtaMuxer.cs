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
    /// TTA lossless audio with its own MIME type and extension. Only the audio default is set.
    /// </summary>
    [Serializable]
    public sealed class TtaMuxer : MuxerBase
    {
        private const string ConstKey = "tta";
        private const string ConstDescription = "TTA (True Audio)";
        /// <summary>
        /// Static, so every instance passes the same array object to the base constructor.
        /// </summary>
        private static readonly string[] ConstExtensions = { "tta" };
        private const string ConstMimeType = "audio/x-tta";
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.tta;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Takes no arguments; every instance is built from the same constants.
        /// </summary>
        public TtaMuxer() : base(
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
