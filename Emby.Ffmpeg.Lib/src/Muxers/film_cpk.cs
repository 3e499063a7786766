/*
 * Describes the Sega FILM / CPK muxer. Its constant key, description, extension and codecs are
 * passed to MuxerBase together with one shared, empty option collection. This is one of the files
 * here that sets both a video codec and an audio codec, and it exposes no settable options.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    ///     film_cpk.cs
    /// </summary>
    [System.Serializable]
    public sealed class film_cpk : MuxerBase
    {
        /// <summary>
        ///     film_cpk
        /// </summary>
        public film_cpk()
            : base (
                key: ConstKey, description:ConstDescription, extensions:ConstExtensions, mimeType:ConstMimeType,
                videoCodec: ConstVideoCodec, audioCodec: ConstAudioCodec, subtitleCodec: ConstSubtitleCodec,
                optionDefinitions: OptionDefinitions)
        { }


        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private const string ConstKey = "film_cpk";
        private const string ConstDescription = "Sega FILM / CPK";
        /// <summary>
        /// The single extension "cpk" is passed as given. It differs from the key, so the two must
        /// be changed independently.
        /// </summary>
        private static readonly string[] ConstExtensions = { "cpk" };
        private const string ConstMimeType = null;
        /// <summary>
        /// The video and audio fields are both set, eacmv and adpcm_ea_maxis_xa, so this muxer
        /// declares one codec of each kind. The subtitle codec alone stays null.
        /// </summary>
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Media.Model.Enums.VideoMediaTypes.eacmv;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Media.Model.Enums.AudioMediaTypes.adpcm_ea_maxis_xa;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;
        // ReSharper restore FieldCanBeMadeReadOnly.Local


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
