/*
 * Describes one muxer as fixed values (key, description, extension, MIME type and default codecs)
 * and passes them to the MuxerBase constructor, so every instance carries the same values.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <remarks>ffmpeg -hide_banner -h muxer=dts</remarks>
    [Serializable]
    public sealed class dts : MuxerBase
    {
        private const string ConstKey = "dts";
        private const string ConstDescription = "raw DTS";
        private static readonly string[] ConstExtensions = { "dts" };
        /// <summary>
        /// A MIME type string is supplied here, so the base receives a non-null value for this
        /// slot.
        /// </summary>
        private const string ConstMimeType = "audio/x-dca";

        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// Only the audio slot is set. Video and subtitle stay null.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Emby.Media.Model.Enums.AudioMediaTypes.dts;
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public dts() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
