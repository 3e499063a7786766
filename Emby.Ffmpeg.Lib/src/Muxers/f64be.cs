/*
 * Describes the raw big-endian 64-bit float PCM muxer. The constructor passes the private
 * constants below, plus one static option collection, to MuxerBase, so every instance gets the
 * same key, description and codecs. The collection starts empty, and the class adds no settable
 * options of its own.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    ///     f64be.cs
    /// </summary>
    [System.Serializable]
    public sealed class f64be : MuxerBase
    {
        /// <summary>
        ///     f64be
        /// </summary>
        public f64be()
            : base (
                key: ConstKey, description:ConstDescription, extensions:ConstExtensions, mimeType:ConstMimeType,
                videoCodec: ConstVideoCodec, audioCodec: ConstAudioCodec, subtitleCodec: ConstSubtitleCodec,
                optionDefinitions: OptionDefinitions)
        { }


        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private const string ConstKey = "f64be";
        private const string ConstDescription = "PCM 64-bit floating-point big-endian";
        /// <summary>
        /// An empty array rather than null is passed for extensions, so no file extension is tied
        /// to this muxer.
        /// </summary>
        private static readonly string[] ConstExtensions = {};
        private const string ConstMimeType = null;
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// Audio is the only stream type set, and it matches the byte order in the key; the video
        /// and subtitle fields stay null.
        /// </summary>
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Media.Model.Enums.AudioMediaTypes.pcm_f64be;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;
        // ReSharper restore FieldCanBeMadeReadOnly.Local


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();


    }
}
