/*
 * Defines the "sap" muxer from static values: key, description, no extensions and no MIME type.
 * Unlike the PCM muxers shown, it sets defaults for two stream kinds, rawvideo for video and opus
 * for audio. The parameterless constructor forwards all of these, plus the option list, to
 * MuxerBase in positional order.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class SapMuxer : MuxerBase
    {
        private const string ConstKey = "sap";
        private const string ConstDescription = "SAP output";
        private const string ConstMimeType = null;
        private static readonly IEnumerable<string> ConstExtensions = new string[0];
        /// <summary>
        /// Both the video and audio slots are given real values here, and only the subtitle slot
        /// below is left as a valueless new().
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = new Emby.Media.Model.Enums.VideoMediaTypes?(Emby.Media.Model.Enums.VideoMediaTypes.rawvideo);
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = new Emby.Media.Model.Enums.AudioMediaTypes?(Emby.Media.Model.Enums.AudioMediaTypes.opus);
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = new();

        /// <summary>
        /// A single static, empty collection shared by every instance of this class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
            = new OptionDefCollection();

        public SapMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
