namespace Emby.Ffmpeg.Lib.Muxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class w64. This class cannot be inherited.
    /// </summary>
    /// <seealso cref="MuxerBase" />
    [System.Serializable]
    public sealed class w64 : MuxerBase
    {
        private const string ConstKey = "w64";
        private const string ConstDescription = "Sony Wave64";
        /// <summary>
        /// The key doubles as the only file extension, "w64". Renaming ConstKey changes it too.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[] { ConstKey };
        /// <summary>
        /// No MIME type is declared here, unlike wav, which declares audio/x-wav.
        /// </summary>
        private const string ConstMimeType = null;
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// This is audio-only, with signed 16-bit little-endian PCM as the default codec and no
        /// writing options defined.
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16le;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="w64"/> class.
        /// </summary>
        public w64()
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
