/*
 * Describes the WebM chunk muxer: key webm_chunk, extension chk, the WebM MIME type and no codec
 * values, plus four options exposed as typed properties. The constructor passes these with the
 * static OptionDefinitions collection to MuxerBase, and each property reads or writes the
 * inherited Options store under its definition's key.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// WebM Chunk Muxer.
    /// 
    /// FFmpeg Source: https://github.com/FFmpeg/FFmpeg/blob/release/4.1/libavformat/webmenc.c
    /// </summary>
    [Serializable]
    // ReSharper disable once InconsistentNaming
    public sealed class webm_chunk : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "webm_chunk";
        private const string ConstDescription = "WebM Chunk Muxer";
        private static readonly string[] ConstExtensions = new[] { @"chk" };
        private const string ConstMimeType = @"video/webm";
        /// <summary>
        /// All three codec values are null, unlike the plain WebM muxer, which supplies vp8, vorbis
        /// and webvtt.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public webm_chunk()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// The two string options default to null and carry no DefaultValue attribute on their
        /// properties; both integer options take 0 as their minimum.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("chunk_start_index", "start index of the chunk", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefString("header", "filename of the header where the initialization data will be written", null, ConstFlags1),
            new OptionDefInt("audio_chunk_duration", "duration of each chunk in milliseconds", 5000, ConstFlags1, 0, int.MaxValue),
            new OptionDefString("method", "set the HTTP method", null, ConstFlags1),
        };

        /// <summary>
        /// Default and minimum are both 0, so the first chunk index counts from zero unless set.
        /// </summary>
        [Description("Start index of the chunk")]
        [DefaultValue(0)]
        public int? chunk_start_index
        {
            get => Options.Int["chunk_start_index"];
            set => Options.Int["chunk_start_index"] = value;
        }

        [Description("Filename of the header where the initialization data will be written")]
        public string header
        {
            get => Options.String["header"];
            set => Options.String["header"] = value;
        }

        /// <summary>
        /// The default 5000 milliseconds is five seconds per chunk; 0 is the lowest accepted value.
        /// </summary>
        [Description("Duration of each chunk in milliseconds")]
        [DefaultValue(5000)]
        public int? audio_chunk_duration
        {
            get => Options.Int["audio_chunk_duration"];
            set => Options.Int["audio_chunk_duration"] = value;
        }

        /// <summary>
        /// Stored as a free string with no list of allowed values in the definition, so any text
        /// passes through unchanged.
        /// </summary>
        [Description("Set the HTTP method")]
        public string method
        {
            get => Options.String["method"];
            set => Options.String["method"] = value;
        }
    }
}
