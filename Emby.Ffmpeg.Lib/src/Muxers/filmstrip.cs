/*
 * Describes the Adobe Filmstrip muxer. The constructor passes the constants below and one static
 * option collection to MuxerBase. The collection starts empty and the class defines no options, so
 * each instance carries only the fixed key, description, "flm" extension and video codec.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    ///     filmstrip.cs
    /// </summary>
    [System.Serializable]
    public sealed class filmstrip : MuxerBase
    {
        /// <summary>
        ///     filmstrip
        /// </summary>
        public filmstrip()
            : base (
                key: ConstKey, description:ConstDescription, extensions:ConstExtensions, mimeType:ConstMimeType,
                videoCodec: ConstVideoCodec, audioCodec: ConstAudioCodec, subtitleCodec: ConstSubtitleCodec,
                optionDefinitions: OptionDefinitions)
        { }


        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private const string ConstKey = "filmstrip";
        private const string ConstDescription = "Adobe Filmstrip";
        /// <summary>
        /// The extension "flm" does not match the key "filmstrip", so they are kept as separate
        /// literals.
        /// </summary>
        private static readonly string[] ConstExtensions = { "flm" };
        private const string ConstMimeType = null;
        /// <summary>
        /// The video codec enum value has the same name as the key, and it is the only stream type
        /// this muxer declares.
        /// </summary>
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Media.Model.Enums.VideoMediaTypes.filmstrip;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;
        // ReSharper restore FieldCanBeMadeReadOnly.Local


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
