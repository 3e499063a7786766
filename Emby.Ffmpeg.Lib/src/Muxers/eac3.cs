/*
 * Describes one muxer as fixed values (key, description, extension, MIME type and default codecs)
 * and passes them to the MuxerBase constructor, so every instance carries the same values.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <remarks>ffmpeg -hide_banner -h muxer=eac3</remarks>
    [Serializable]
    public sealed class eac3 : MuxerBase
    {
        private const string ConstKey = "eac3";
        private const string ConstDescription = "raw E-AC-3";
        private static readonly string[] ConstExtensions = { "eac3" };
        /// <summary>
        /// A MIME type is supplied, so this slot is a non-null string.
        /// </summary>
        private const string ConstMimeType = "audio/x-eac3";

        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// Only the audio slot is set. Video and subtitle stay null, giving the base a single
        /// default codec.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Emby.Media.Model.Enums.AudioMediaTypes.eac3;
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public eac3() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
