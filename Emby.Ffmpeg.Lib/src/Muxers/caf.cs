/*
 * Registers the Apple CAF muxer with the base, using extension "caf", MIME type "audio/x-caf" and
 * pcm_s16be audio, with no video or subtitle codec. No options are declared, so an empty
 * collection is passed along.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// <para>Apple CAF (Core Audio Format)</para>
    /// </summary>
    [System.Serializable]
    public sealed class caf : MuxerBase
    {
        private const string ConstKey = "caf";
        private const string ConstDescription = "Apple CAF (Core Audio Format)";
        private static readonly string[] ConstExtensions = new[] { "caf" };
        private const string ConstMimeType = "audio/x-caf";
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// This is the same audio codec the au muxer passes, pcm_s16be.
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16be;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// The arguments follow the same fixed order as every muxer here: key, description,
        /// extensions, MIME type, video, audio and subtitle codec, then options.
        /// </summary>
        public caf() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
