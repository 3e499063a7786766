/*
 * Registers the raw AVS2 video muxer with the base under key "avs2" and extensions "avs" and
 * "avs2". Every codec slot and the MIME type are null, and the option collection is empty, so only
 * the key, description and extensions carry information.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// <para>raw AVS2-P2/IEEE1857.4 video</para>
    /// </summary>
    [System.Serializable]
    public sealed class avs2 : MuxerBase
    {
        private const string ConstKey = "avs2";
        private const string ConstDescription = "raw AVS2-P2/IEEE1857.4 video";
        /// <summary>
        /// The key "avs2" is not reused here, and the first extension is the shorter "avs".
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { "avs", "avs2" };
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public avs2() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
