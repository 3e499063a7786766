namespace Emby.Ffmpeg.Lib.Muxers
{
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class vidc. This class cannot be inherited.
    /// </summary>
    /// <seealso cref="MuxerBase" />
    [System.Serializable]
    public sealed class vidc : MuxerBase
    {
        private const string ConstKey = "vidc";
        private const string ConstDescription = "PCM Archimedes VIDC";
        /// <summary>
        /// This is an empty array rather than null, so no file extension is listed but enumerating
        /// the list still works.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[0];
        private const string ConstMimeType = null;
        /// <summary>
        /// All three codec defaults and the MIME type are null, and the option collection is empty.
        /// The base gets only a key and a description.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        private static readonly AudioMediaTypes? ConstAudioCodec = null;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="vidc"/> class.
        /// </summary>
        public vidc()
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
