/*
 * Registers the G.729 BIT file muxer with the base, using extension "bit", MIME type "audio/bit"
 * and g729 as its audio codec, with no video or subtitle codec. It has no options, so the base
 * receives an empty definition collection.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// <para>G.729 BIT file format</para>
    /// </summary>
    [System.Serializable]
    public sealed class bit : MuxerBase
    {
        private const string ConstKey = "bit";
        private const string ConstDescription = "G.729 BIT file format";
        private static readonly string[] ConstExtensions = new[] { "bit" };
        private const string ConstMimeType = "audio/bit";
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// Only the audio slot is set for this format.
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.g729;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        public bit() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
