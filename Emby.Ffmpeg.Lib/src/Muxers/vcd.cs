namespace Emby.Ffmpeg.Lib.Muxers
{
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class vcd. This class cannot be inherited.
    /// </summary>
    /// <seealso cref="MuxerBase" />
    [System.Serializable]
    public sealed class vcd : MuxerBase
    {
        /// <summary>
        /// Shared by both option definitions below, so muxrate and preload always carry the same
        /// flags, and changing it changes both.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "vcd";
        private const string ConstDescription = "MPEG-1 Systems / MPEG program stream (VCD)";
        /// <summary>
        /// This is an empty array rather than null. This format lists no file extension, but code
        /// that enumerates extensions still gets a valid array.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[0];
        private const string ConstMimeType = "video/mpeg";
        /// <summary>
        /// The default streams are MPEG-1 video with MP2 audio. Each codec slot is nullable, and
        /// null means no default for that stream type.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg1video;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp2;
        /// <summary>
        /// Null means there is no default subtitle codec.
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="vcd"/> class.
        /// </summary>
        public vcd()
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
