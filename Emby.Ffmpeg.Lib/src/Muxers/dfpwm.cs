/*
 * Describes one muxer as fixed values (key, description, extension, MIME type and default codecs)
 * and passes them to the MuxerBase constructor, so every instance carries the same values.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <remarks>ffmpeg -hide_banner -h muxer=dfpwm</remarks>
    [Serializable]
    public sealed class dfpwm : MuxerBase
    {
        private const string ConstKey = "dfpwm";
        private const string ConstDescription = "raw DFPWM1a";
        /// <summary>
        /// A single extension is given, even though no codec is named below.
        /// </summary>
        private static readonly string[] ConstExtensions = { "dfpwm" };
        private const string ConstMimeType = null;

        /// <summary>
        /// All three codec slots are null, so the base receives no default video, audio or subtitle
        /// codec.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public dfpwm() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
