/*
 * Registers the AVIF image muxer with the shared base, using extension "avif", MIME type
 * "image/avif" and av1 as its only codec, with no audio or subtitle codec. No options are
 * declared, so an empty definition collection is passed to the base.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// <para>AVIF</para>
    /// </summary>
    [System.Serializable]
    public sealed class avif : MuxerBase
    {
        private const string ConstKey = "avif";
        private const string ConstDescription = "AVIF";
        private static readonly string[] ConstExtensions = new[] { "avif" };
        private const string ConstMimeType = "image/avif";
        /// <summary>
        /// av1 fills the one codec slot used here; the audio and subtitle slots are null.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.av1;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public avif() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
