/*
 * Describes the little-endian counterpart of the f64be muxer. The constructor passes fixed
 * constants and one shared option collection to MuxerBase. The collection starts empty, and the
 * class defines no options. Only the key, the description text and the audio codec differ from the
 * big-endian version, so when editing, keep the two classes aligned.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    ///     f64le.cs
    /// </summary>
    [System.Serializable]
    public sealed class f64le : MuxerBase
    {
        /// <summary>
        ///     f64le
        /// </summary>
        public f64le()
            : base (
                key: ConstKey, description:ConstDescription, extensions:ConstExtensions, mimeType:ConstMimeType,
                videoCodec: ConstVideoCodec, audioCodec: ConstAudioCodec, subtitleCodec: ConstSubtitleCodec,
                optionDefinitions: OptionDefinitions)
        { }


        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private const string ConstKey = "f64le";
        private const string ConstDescription = "PCM 64-bit floating-point little-endian";
        /// <summary>
        /// An empty array, not null, means no file extension is associated with this muxer.
        /// </summary>
        private static readonly string[] ConstExtensions = {};
        private const string ConstMimeType = null;
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// This is the single codec this muxer declares; video and subtitle are explicitly null.
        /// </summary>
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Media.Model.Enums.AudioMediaTypes.pcm_f64le;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;
        // ReSharper restore FieldCanBeMadeReadOnly.Local


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();


    }
}
