using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using System.ComponentModel;
using static Emby.Ffmpeg.Model.Enums.AvOptionFlags;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// This will represent the afwtdn Audio Filter (From FFmpeg)
    /// </summary>
    [System.Serializable]
    public sealed class WaveletDenoiseFilter : AudioFilterBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WaveletDenoiseFilter" /> class.
        /// </summary>
        public WaveletDenoiseFilter() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDouble("sigma", "set noise sigma", 0, Flags1, 0, 1),
            new OptionDefInt("levels", "set number of wavelet levels", 10, Flags1, 1, 12),
            new OptionDefEnum("wavet", "set wavelet type", 4, Flags1, 0, 6, null, new EnumValueCollection
            {
                {0, "sym2", "sym2", Flags1},
                {1, "sym4", "sym4", Flags1},
                {2, "rbior68", "rbior68", Flags1},
                {3, "deb10", "deb10", Flags1},
                {4, "sym10", "sym10", Flags1},
                {5, "coif5", "coif5", Flags1},
                {6, "bl3", "bl3", Flags1}
            }),
            new OptionDefDouble("percent", "set percent of full denoising", 85, Flags1, 0, 100),
            new OptionDefBool("profile", "profile noise", false, "False", Flags1),
            new OptionDefBool("adaptive", "adaptive profiling of noise", false, "False", Flags1),
            new OptionDefInt("samples", "set frame size in number of samples", 8192, Flags1, 512, 65536),
            new OptionDefDouble("softness", "set thresholding softness", 1, Flags1, 0, 10)
        };

        /// <summary>
        /// Only planar float samples are accepted, so upstream audio in any other sample format
        /// must be converted before it reaches this filter.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {
            new AudioInputPin("default", 0, new[]{ SampleFormats.FLTP })
        };

        /// <summary>
        /// The output keeps the same planar float format as the input, so downstream filters
        /// receive Fltp.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = {
            new AudioOutputPin("default", 0, new[]{ SampleFormats.FLTP })
        };

        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        /// <summary>
        /// Passed to the base constructor as the commands capability for this filter.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Every option definition and every wavet enum value shares these flags, so changing them
        /// affects all of them together.
        /// </summary>
        private const AvOptionFlags Flags1 = AudioParam | Filtering;

        /// <summary>
        /// This key is the filter name given to the encoder and must stay "afwtdn".
        /// </summary>
        private const string ConstKey = "afwtdn";

        private const string ConstDescription = "Denoise audio stream using Wavelets";

        /// <summary>
        /// This will represent the sigma
        /// </summary>
        [Description("Set noise sigma")]
        [DefaultValue(0)]
        public double? sigma
        {
            // The definition bounds this to 0–1 with a default of 0.
            get => Options.Double["sigma"];
            set => Options.Double["sigma"] = value;
        }

        /// <summary>
        /// This will represent the levels
        /// </summary>
        [Description("Set number of wavelet levels")]
        [DefaultValue(10)]
        public int? levels
        {
            // The definition bounds this to 1–12 with a default of 10.
            get => Options.Int["levels"];
            set => Options.Int["levels"] = value;
        }

        /// <summary>
        /// This will represent the wavetEnum enum
        /// </summary>
        public enum wavetEnum
        {
            /// <summary>
            /// This will represent the sym2 option
            /// </summary>
            [Description("Sym2")]
            Sym2 = 0,

            /// <summary>
            /// This will represent the sym4 option
            /// </summary>
            [Description("Sym4")]
            Sym4 = 1,

            /// <summary>
            /// This will represent the rbior68 option
            /// </summary>
            [Description("Rbior68")]
            rbior68 = 2,

            /// <summary>
            /// This will represent the deb10 option
            /// </summary>
            [Description("Deb10")]
            Deb10 = 3,

            /// <summary>
            /// This will represent the sym10 option
            /// </summary>
            [Description("Sym10")]
            Sym10 = 4,

            /// <summary>
            /// This will represent the coif5 option
            /// </summary>
            [Description("Coif5")]
            coif5 = 5,

            /// <summary>
            /// This will represent the bl3 option
            /// </summary>
            [Description("Bl3")]
            Bl3 = 6
        }

        /// <summary>
        /// This will represent the wavet.
        /// </summary>
        [Description("Set wavelet type")]
        [DefaultValue(4)]
        public wavetEnum? wavet
        {
            // The cast relies on each wavetEnum value matching the number of its entry in the
            // "wavet" EnumValueCollection (0 to 6); renumbering either side changes which wavelet
            // reaches the encoder. A null value passes through the cast as null.
            get => (wavetEnum?)Options.Int["wavet"];
            // The default of 4 in the definition corresponds to Sym10.
            set => Options.Int["wavet"] = (int?)value;
        }

        /// <summary>
        /// This will represent the percent
        /// </summary>
        [Description("Set percent of full denoising")]
        [DefaultValue(85)]
        public double? percent
        {
            // The definition bounds this to 0–100 with a default of 85.
            get => Options.Double["percent"];
            set => Options.Double["percent"] = value;
        }

        /// <summary>
        /// This will represent the profile
        /// </summary>
        [Description("Profile noise")]
        [DefaultValue(false)]
        public bool? profile
        {
            get => Options.Bool["profile"];
            set => Options.Bool["profile"] = value;
        }

        /// <summary>
        /// This will represent the adaptive
        /// </summary>
        [Description("Adaptive profiling of noise")]
        [DefaultValue(false)]
        public bool? adaptive
        {
            get => Options.Bool["adaptive"];
            set => Options.Bool["adaptive"] = value;
        }

        /// <summary>
        /// This will represent the samples
        /// </summary>
        [Description("Set frame size in number of samples")]
        [DefaultValue(8192)]
        public int? samples
        {
            // The definition bounds this to 512–65536 with a default of 8192. At 48 kHz, 8192
            // samples cover about 0.17 s (8192 / 48000).
            get => Options.Int["samples"];
            set => Options.Int["samples"] = value;
        }

        /// <summary>
        /// This will represent the softness
        /// </summary>
        [Description("Set thresholding softness")]
        [DefaultValue(1)]
        public double? softness
        {
            // The definition bounds this to 0–10 with a default of 1.
            get => Options.Double["softness"];
            set => Options.Double["softness"] = value;
        }

    }
}
