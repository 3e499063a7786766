/*
 * Registers the raw Chinese AVS video muxer with the base under key "cavsvideo", extension "cavs"
 * and the cavs video codec. The MIME type and the audio and subtitle codecs are null, and no
 * options are declared.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// <para>raw Chinese AVS (Audio Video Standard) video</para>
    /// </summary>
    [System.Serializable]
    public sealed class cavsvideo : MuxerBase
    {
        private const string ConstKey = "cavsvideo";
        private const string ConstDescription = "raw Chinese AVS (Audio Video Standard) video";
        /// <summary>
        /// The single extension "cavs" differs from the key "cavsvideo", so the two are kept as
        /// separate values.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { "cavs" };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.cavs;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// The empty static OptionDefinitions is passed last, after the three codec slots.
        /// </summary>
        public cavsvideo() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
