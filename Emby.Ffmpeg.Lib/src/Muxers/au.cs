/*
 * Registers the Sun AU audio muxer with the shared base, using extension "au", MIME type
 * "audio/basic" and pcm_s16be as the audio codec, with no video or subtitle codec. It declares no
 * options, so the base receives an empty definition collection.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// <para>Sun AU</para>
    /// </summary>
    [System.Serializable]
    public sealed class au : MuxerBase
    {
        private const string ConstKey = "au";
        private const string ConstDescription = "Sun AU";
        private static readonly string[] ConstExtensions = new[] { "au" };
        private const string ConstMimeType = "audio/basic";
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16be;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public au() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// The collection is empty but not null, so the base constructor still gets a collection
        /// object.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
