namespace Emby.Ffmpeg.Lib.Muxers
{
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class wav. This class cannot be inherited.
    /// </summary>
    /// <seealso cref="MuxerBase" />
    [System.Serializable]
    public sealed class wav : MuxerBase
    {
        /// <summary>
        /// Shared by all six option definitions and by every value of write_peak and rf64, so
        /// changing it changes the flags of each. The enum properties pass their value through an
        /// int cast, so each enum member's number must equal its number in the matching definition.
        /// Ranges follow the enums. rf64 spans -1 to 1, and its default 0 means never, so no RF64
        /// header is written unless auto (-1) or always (1) is set. write_peak spans 0 to 2, where
        /// only omits the wav data. peak_format and peak_ppv accept just 1 or 2. peak_block_size
        /// runs from 0 to 65536. With the defaults, each peak frame covers 256 samples and holds 2
        /// points, stored as uint16.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "wav";
        private const string ConstDescription = "WAV / WAVE (Waveform Audio)";
        /// <summary>
        /// The key doubles as the only file extension, so renaming ConstKey also renames the
        /// extension.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[] { ConstKey };
        private const string ConstMimeType = "audio/x-wav";
        private static readonly VideoMediaTypes? ConstVideoCodec = null;
        /// <summary>
        /// The default audio codec is signed 16-bit little-endian PCM. Video and subtitle defaults are null, so
        /// only an audio stream gets a default codec.
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16le;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="wav"/> class.
        /// </summary>
        public wav()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool(nameof(write_bext), @"Write BEXT chunk.", false, @"False", ConstFlags1),
            new OptionDefEnum(nameof(write_peak), @"Write Peak Envelope chunk.", 0, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                { 0, "off", "Do not write peak chunk.", ConstFlags1 },
                { 1, "on", "Append peak chunk after wav data.", ConstFlags1 },
                { 2, "only", "Write only peak chunk, omit wav data.", ConstFlags1 }
            }),
            new OptionDefEnum(nameof(rf64), @"Use RF64 header rather than RIFF for large files.", 0, ConstFlags1, -1, 1, null ,new EnumValueCollection
            {
                {-1, "auto", "Write RF64 header if file grows large enough.", ConstFlags1},
                {1, "always", "Always write RF64 header regardless of file size.", ConstFlags1},
                {0, "never", "Never write RF64 header regardless of file size.", ConstFlags1},
            }),
            new OptionDefInt(nameof(peak_block_size), @"Number of audio samples used to generate each peak frame.", 256, ConstFlags1, 0, 65536),
            new OptionDefInt(nameof(peak_format), @"The format of the peak envelope data (1: uint8, 2: uint16).", 2, ConstFlags1, 1, 2),
            new OptionDefInt(nameof(peak_ppv), @"Number of peak points per peak value (1 or 2).", 2, ConstFlags1, 1, 2)
        };

        /// <summary>
        /// Gets or sets the write bext.
        /// </summary>
        /// <value>The write bext.</value>
        [Description("Write BEXT chunk.")]
        [DefaultValue(false)]
        public bool? write_bext { get => this.Options.Bool[nameof(write_bext)]; set => this.Options.Bool[nameof(write_bext)] = value; }

        /// <summary>
        /// An enumeration of write_peakValues.
        /// </summary>
        public enum write_peakEnum
        {
            /// <summary>
            /// The off.
            /// </summary>
            [Description("Do not write peak chunk.")]
            off = 0,

            /// <summary>
            /// The on.
            /// </summary>
            [Description("Append peak chunk after wav data.")]
            on = 1,

            /// <summary>
            /// The only.
            /// </summary>
            [Description("Write only peak chunk, omit wav data.")]
            only = 2
        }

        /// <summary>
        /// Gets or sets the write peak.
        /// </summary>
        /// <value>The write peak.</value>
        [Description("Write Peak Envelope chunk.")]
        [DefaultValue(0)]
        public write_peakEnum? write_peak { get => (write_peakEnum?)this.Options.Int[nameof(write_peak)]; set => this.Options.Int[nameof(write_peak)] = (int?)value; }

        /// <summary>
        /// An enumeration of rf64Values.
        /// </summary>
        public enum rf64Enum
        {
            /// <summary>
            /// The auto.
            /// </summary>
            [Description("Write RF64 header if file grows large enough.")]
            auto = -1,

            /// <summary>
            /// The always.
            /// </summary>
            [Description("Always write RF64 header regardless of file size.")]
            always = 1,

            /// <summary>
            /// The never.
            /// </summary>
            [Description("Never write RF64 header regardless of file size.")]
            never = 0
        }

        /// <summary>
        /// Gets or sets the rf64.
        /// </summary>
        /// <value>The rf64.</value>
        [Description("Use RF64 header rather than RIFF for large files.")]
        [DefaultValue(0)]
        public rf64Enum? rf64 { get => (rf64Enum?)this.Options.Int[nameof(rf64)]; set => this.Options.Int[nameof(rf64)] = (int?)value; }

        /// <summary>
        /// Gets or sets the size of the peak block.
        /// </summary>
        /// <value>The size of the peak block.</value>
        [Description("Number of audio samples used to generate each peak frame.")]
        [DefaultValue(256)]
        public int? peak_block_size { get => this.Options.Int[nameof(peak_block_size)]; set => this.Options.Int[nameof(peak_block_size)] = value; }

        /// <summary>
        /// Gets or sets the peak format.
        /// </summary>
        /// <value>The peak format.</value>
        [Description("The format of the peak envelope data (1: uint8, 2: uint16).")]
        [DefaultValue(2)]
        public int? peak_format { get => this.Options.Int[nameof(peak_format)]; set => this.Options.Int[nameof(peak_format)] = value; }

        /// <summary>
        /// Gets or sets the peak points per peak value.
        /// </summary>
        /// <value>The peak points per peak value.</value>
        [Description("Number of peak points per peak value (1 or 2).")]
        [DefaultValue(2)]
        public int? peak_ppv { get => this.Options.Int[nameof(peak_ppv)]; set => this.Options.Int[nameof(peak_ppv)] = value; }
    }
}
