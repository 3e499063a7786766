/*
 * Describes one muxer as fixed values (key, description, extensions, MIME type and default codecs)
 * and passes them to the MuxerBase constructor. Every instance passes the same values.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <remarks>ffmpeg -hide_banner -h muxer=f32be</remarks>
    [Serializable]
    public sealed class f32be : MuxerBase
    {
        private const string ConstKey = "f32be";
        private const string ConstDescription = "PCM 32-bit floating-point big-endian";
        /// <summary>
        /// No extension is listed. An empty array is passed rather than null.
        /// </summary>
        private static readonly string[] ConstExtensions = Array.Empty<string>();
        private const string ConstMimeType = null;

        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// Only the audio slot is set, to the big-endian 32-bit float PCM entry. Video and subtitle
        /// stay null.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Emby.Media.Model.Enums.AudioMediaTypes.pcm_f32be;
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public f32be() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
