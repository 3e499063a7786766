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
    /// Raw VC-1 video in .vc1 files. It has no audio, subtitle or MIME default.
    /// </summary>
    [Serializable]
    public sealed class RawVc1Muxer : MuxerBase
    {
        private const string ConstKey = "vc1";
        private const string ConstDescription = "raw VC-1 video";
        /// <summary>
        /// Static and shared, so every instance hands the same array object to the base
        /// constructor.
        /// </summary>
        private static readonly string[] ConstExtensions = { "vc1" };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.vc1;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public RawVc1Muxer() : base(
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
