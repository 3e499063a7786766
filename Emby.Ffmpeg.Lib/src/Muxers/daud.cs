/*
 * Describes one muxer as a fixed set of values (key, description, extensions, MIME type and
 * default codecs) and passes them to the MuxerBase constructor. Every instance passes the same
 * values.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <remarks>ffmpeg -hide_banner -h muxer=daud</remarks>
    [Serializable]
    public sealed class daud : MuxerBase
    {
        private const string ConstKey = "daud";
        private const string ConstDescription = "D-Cinema audio";
        /// <summary>
        /// This is the only extension listed. It is a string of digits, not a number.
        /// </summary>
        private static readonly string[] ConstExtensions = { "302" };
        private const string ConstMimeType = null;

        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// Only the audio slot has a value. Video and subtitle stay null, so this muxer names only
        /// a default audio codec.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Emby.Media.Model.Enums.AudioMediaTypes.pcm_s24daud;
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public daud() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
