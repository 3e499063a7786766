/*
 * Describes the Flexible Image Transport System muxer. Fixed constants and one shared option
 * collection are passed to MuxerBase. The collection starts empty and the class defines no
 * options, so nothing varies between instances.
 */
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    ///     fits.cs
    /// </summary>
    [System.Serializable]
    public sealed class fits : MuxerBase
    {
        /// <summary>
        ///     fits
        /// </summary>
        public fits()
            : base (
                key: ConstKey, description:ConstDescription, extensions:ConstExtensions, mimeType:ConstMimeType,
                videoCodec: ConstVideoCodec, audioCodec: ConstAudioCodec, subtitleCodec: ConstSubtitleCodec,
                optionDefinitions: OptionDefinitions)
        { }


        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private const string ConstKey = "fits";
        private const string ConstDescription = "Flexible Image Transport System";
        /// <summary>
        /// The extension "fits" is written out here as its own literal, although it equals the key,
        /// so editing one does not change the other.
        /// </summary>
        private static readonly string[] ConstExtensions = { "fits" };
        private const string ConstMimeType = null;
        /// <summary>
        /// The video codec enum value has the same name as the key, and audio and subtitle codecs
        /// are explicitly null.
        /// </summary>
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Media.Model.Enums.VideoMediaTypes.fits;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = null;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = null;
        // ReSharper restore FieldCanBeMadeReadOnly.Local


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
