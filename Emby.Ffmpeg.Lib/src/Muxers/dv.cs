/*
 * Describes one muxer as fixed values (key, description, extension, MIME type and default codecs)
 * and passes them to the MuxerBase constructor. Every instance passes the same values.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <remarks>ffmpeg -hide_banner -h muxer=dv</remarks>
    [Serializable]
    public sealed class dv : MuxerBase
    {
        private const string ConstKey = "dv";
        private const string ConstDescription = "DV (Digital Video)";
        private static readonly string[] ConstExtensions = { "dv" };
        private const string ConstMimeType = null;

        /// <summary>
        /// Both a video and an audio default codec are set here. Only the subtitle slot stays null.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Emby.Media.Model.Enums.VideoMediaTypes.dvvideo;
        /// <summary>
        /// The audio default is a little-endian 16-bit PCM codec entry, paired with the video codec
        /// above.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Emby.Media.Model.Enums.AudioMediaTypes.pcm_s16le;
        private static readonly Emby.Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public dv() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }
    }
}
