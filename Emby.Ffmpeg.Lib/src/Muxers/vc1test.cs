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
    /// VC-1 test bitstream written as .rcv. Its video default is WMV3IMAGE, and it sets no other
    /// codec.
    /// </summary>
    [Serializable]
    public sealed class vc1test : MuxerBase
    {
        /// <summary>
        /// This key differs from the raw VC-1 format's vc1 key, so the two formats stay distinct by
        /// key.
        /// </summary>
        private const string ConstKey = "vc1test";
        private const string ConstDescription = "VC-1 test bitstream";
        /// <summary>
        /// Static, so one array object is passed on by every instance.
        /// </summary>
        private static readonly string[] ConstExtensions = { "rcv" };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.wmv3image;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Parameterless; nothing varies between instances.
        /// </summary>
        public vc1test() : base(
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
