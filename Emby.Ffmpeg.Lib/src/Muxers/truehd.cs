/*
 * Registers raw TrueHD audio output by giving MuxerBase a key, a description, one extension and
 * the audio codec. The video codec, subtitle codec and MIME type are all null.
 */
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
    [Serializable]
    public sealed class truehd : MuxerBase
    {
        private const string ConstKey = "truehd";
        private const string ConstDescription = "raw TrueHD";
        /// <summary>
        /// The single listed extension is thd, which differs from the key truehd.
        /// </summary>
        private static readonly string[] ConstExtensions = { "thd" };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.truehd;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public truehd() : base(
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
        /// This static collection is shared by all instances and is created before the constructor
        /// passes it to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    }
}
