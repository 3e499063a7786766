namespace Emby.Ffmpeg.Lib.Muxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class voc. This class cannot be inherited.
    /// </summary>
    /// <seealso cref="MuxerBase" />
    [System.Serializable]
    public sealed class voc : MuxerBase
    {
        private const string ConstKey = "voc";
        private const string ConstDescription = "Creative Voice";
        /// <summary>
        /// The key doubles as the only file extension, so renaming ConstKey also renames the
        /// extension.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[] { ConstKey };
        private const string ConstMimeType = "audio/x-voc";
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// This is an audio-only definition. The video and subtitle defaults are null, the default
        /// audio codec is unsigned 8-bit PCM, and no writing options are defined.
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_u8;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="voc"/> class.
        /// </summary>
        public voc()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
