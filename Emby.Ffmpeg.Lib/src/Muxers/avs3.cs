/*
 * Registers the AVS3 muxer with the base under key "avs3", with a single extension of the same
 * name. The MIME type and all three codecs are null, and no options are declared.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// <para>AVS3-P2/IEEE1857.10</para>
    /// </summary>
    [System.Serializable]
    public sealed class avs3 : MuxerBase
    {
        private const string ConstKey = "avs3";
        private const string ConstDescription = "AVS3-P2/IEEE1857.10";
        /// <summary>
        /// The extension is spelled as a literal rather than ConstKey, though both hold "avs3";
        /// changing one does not change the other.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { "avs3" };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public avs3() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
