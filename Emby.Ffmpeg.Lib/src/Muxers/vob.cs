namespace Emby.Ffmpeg.Lib.Muxers
{
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class vob. This class cannot be inherited.
    /// </summary>
    /// <seealso cref="MuxerBase" />
    [System.Serializable]
    public sealed class vob : MuxerBase
    {
        /// <summary>
        /// Shared by both option definitions below, so muxrate and preload always carry the same
        /// flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "vob";
        private const string ConstDescription = "MPEG-2 PS (VOB)";
        /// <summary>
        /// The key doubles as the only file extension, "vob". Renaming ConstKey also renames the
        /// extension.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[] { ConstKey };
        private const string ConstMimeType = "video/mpeg";
        /// <summary>
        /// This format has the same options and MIME type as vcd, but its default video codec is
        /// MPEG-2 rather than MPEG-1. Audio defaults to MP2 in both.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg2video;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp2;
        /// <summary>
        /// Null means no default subtitle codec is offered for this format.
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="vob"/> class.
        /// </summary>
        public vob()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(nameof(muxrate), string.Empty, 0, ConstFlags1, 0, null),
            new OptionDefInt(nameof(preload), @"Initial demux-decode delay in microseconds.", 500000, ConstFlags1, 0, int.MaxValue)
        };

        /// <summary>
        /// Gets or sets the muxrate.
        /// </summary>
        /// <value>The muxrate.</value>
        [Description("The muxrate")]
        [DefaultValue(0)]
        public int? muxrate { get => this.Options.Int[nameof(muxrate)]; set => this.Options.Int[nameof(muxrate)] = value; }

        /// <summary>
        /// Gets or sets the preload.
        /// </summary>
        /// <value>The preload.</value>
        [Description("Initial demux-decode delay in microseconds.")]
        [DefaultValue(500000)]
        public int? preload { get => this.Options.Int[nameof(preload)]; set => this.Options.Int[nameof(preload)] = value; }
    }
}
