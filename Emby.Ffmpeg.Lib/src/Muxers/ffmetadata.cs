/*
 * Describes the muxer that writes FFmpeg metadata as text. The constructor hands the constants and
 * one shared, empty option collection to MuxerBase. No options are added, and no stream codec of
 * any kind is declared.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    ///     ffmetadata.cs
    /// </summary>
    [System.Serializable]
    public sealed class ffmetadata : MuxerBase
    {
        /// <summary>
        ///     ffmetadata
        /// </summary>
        public ffmetadata()
            : base (
                key: ConstKey, description:ConstDescription, extensions:ConstExtensions, mimeType:ConstMimeType,
                videoCodec: ConstVideoCodec, audioCodec: ConstAudioCodec, subtitleCodec: ConstSubtitleCodec,
                optionDefinitions: OptionDefinitions)
        { }


        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private const string ConstKey = "ffmetadata";
        private const string ConstDescription = "FFmpeg metadata in text";
        /// <summary>
        /// This file is unlike the raw PCM muxers, which pass an empty array: here one extension is
        /// given, "ffmeta".
        /// </summary>
        private static readonly string[] ConstExtensions = { "ffmeta" };
        private const string ConstMimeType = null;
        /// <summary>
        /// These three fields have no initializers, so as static readonly nullable fields they hold
        /// null. That has the same effect as the explicit "= null" used in the PCM muxers: no
        /// video, audio or subtitle codec.
        /// </summary>
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec;
        // ReSharper restore FieldCanBeMadeReadOnly.Local


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
