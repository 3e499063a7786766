/*
 * Describes an FFmpeg audio filter that works on planar float samples through one input and one
 * output pin, and exposes its five settings as typed properties. The static option table gives
 * each setting its type, default and allowed range. The constructor passes that table and the pin
 * lists to the base class. Each property reads and writes the Options store under a key equal to
 * its own name via nameof.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;

#pragma warning disable 1591

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [System.Serializable]
    public sealed class afftfilt : AudioFilterBase
    {
		/// <summary>
		/// Shared by every option definition below, marking each one as an audio parameter used for
		/// filtering.
		/// </summary>
		const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        const string ConstKey = "afftfilt";
        const string ConstDescription = "Apply arbitrary expressions to samples in frequency domain";
		/// <summary>
		/// The single input pin and the single output pin are each named default at index 0, and
		/// they list only FLTP as a sample format.
		/// </summary>
		static readonly InputPin[] ConstInputs = new InputPin[]{new AudioInputPin("default", 0, new[]{SampleFormats.FLTP})};
		static readonly OutputPin[] ConstOutputs = new OutputPin[]{new AudioOutputPin("default", 0, new[]{SampleFormats.FLTP})};
        /// <summary>
        /// Slice threading and timeline support are declared on and command support off; here these
        /// flags are only passed to the base constructor.
        /// </summary>
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = true;
        const bool ConstCommands = false;

        public afftfilt() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The type's static initializer builds this once, before any instance exists, so all
        /// instances share it. Property names must equal these keys because the accessors look
        /// options up with nameof.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("real", "set channels real expressions", null, ConstFlags1),
            new OptionDefString("imag", "set channels imaginary expressions", null, ConstFlags1),
            new OptionDefInt("win_size", "set window size", 4096, ConstFlags1, 16, 131072),
            new OptionDefEnum("win_func", "set window function", 1, ConstFlags1, 0, 19, null, new EnumValueCollection
            {
                { 0, "rect", "Rectangular", ConstFlags1 },
                { 4, "bartlett", "Bartlett", ConstFlags1 },
                { 1, "hann", "Hann", ConstFlags1 },
                { 1, "hanning", "Hanning", ConstFlags1 },
                { 2, "hamming", "Hamming", ConstFlags1 },
                { 3, "blackman", "Blackman", ConstFlags1 },
                { 5, "welch", "Welch", ConstFlags1 },
                { 6, "flattop", "Flat-top", ConstFlags1 },
                { 7, "bharris", "Blackman-Harris", ConstFlags1 },
                { 8, "bnuttall", "Blackman-Nuttall", ConstFlags1 },
                { 11, "bhann", "Bartlett-Hann", ConstFlags1 },
                { 9, "sine", "Sine", ConstFlags1 },
                { 10, "nuttall", "Nuttall", ConstFlags1 },
                { 12, "lanczos", "Lanczos", ConstFlags1 },
                { 13, "gauss", "Gauss", ConstFlags1 },
                { 14, "tukey", "Tukey", ConstFlags1 },
                { 15, "dolph", "Dolph-Chebyshev", ConstFlags1 },
                { 16, "cauchy", "Cauchy", ConstFlags1 },
                { 17, "parzen", "Parzen", ConstFlags1 },
                { 18, "poisson", "Poisson", ConstFlags1 },
                { 19, "bohman", "Bohman", ConstFlags1 }

            }),
            new OptionDefFloat("overlap", "set window overlap", 0.75, ConstFlags1, 0.00000000000000, 1.00000000000000),
        };
        /// <summary>
        /// The default is null in both the attribute and the option table, so no expression is
        /// present until a caller assigns one.
        /// </summary>
        [Description("Set channels real expressions")]
        [DefaultValue(null)]
        public string real
        {
            get => Options.String[nameof(real)];
            set => Options.String[nameof(real)] = value;
        }

        [Description("Set channels imaginary expressions")]
        [DefaultValue(null)]
        public string imag
        {
            get => Options.String[nameof(imag)];
            set => Options.String[nameof(imag)] = value;
        }

        /// <summary>
        /// Allowed range is 16 to 131072 samples per window, with a default of 4096.
        /// </summary>
        [Description("Set window size")]
        [DefaultValue(4096)]
        public int? win_size
        {
            get => Options.Int[nameof(win_size)];
            set => Options.Int[nameof(win_size)] = value;
        }

        [Description("Set window function")]
        [DefaultValue(1)]
        public win_funcEnum?  win_func
        {
            // Stored as an int under the same key: the setter casts the enum to int? and the
            // getter casts it back, so hamming is written as 2 and a null stays null.
            get => (win_funcEnum?)Options.Int[nameof(win_func)];
            set => Options.Int[nameof(win_func)] = (int?)value;
        }
        /// <summary>
        /// A fraction from 0 to 1; for example, win_size 4096 with the default 0.75 means
        /// consecutive windows share 3072 samples.
        /// </summary>
        [Description("Set window overlap")]
        [DefaultValue(0.75)]
        public float? overlap
        {
            get => Options.Float[nameof(overlap)];
            set => Options.Float[nameof(overlap)] = value;
        }

        /// <summary>
        /// Values mirror the win_func option table entry for entry and lie in 0..19. The names are
        /// not in numeric order, so rely on the numbers and not on declaration order.
        /// </summary>
        public enum win_funcEnum
        {
            [Description("Rectangular")] rect = 0,
            [Description("Bartlett")] bartlett = 4,
            [Description("Hann")] hann = 1,
            /// <summary>
            /// Alias of hann with the same value 1, so a stored value cannot show which of the two
            /// names was assigned.
            /// </summary>
            [Description("Hanning")] hanning = 1,
            [Description("Hamming")] hamming = 2,
            [Description("Blackman")] blackman = 3,
            [Description("Welch")] welch = 5,
            [Description("Flat-top")] flattop = 6,
            [Description("Blackman-Harris")] bharris = 7,
            [Description("Blackman-Nuttall")] bnuttall = 8,
            [Description("Bartlett-Hann")] bhann = 11,
            [Description("Sine")] sine = 9,
            [Description("Nuttall")] nuttall = 10,
            [Description("Lanczos")] lanczos = 12,
            [Description("Gauss")] gauss = 13,
            [Description("Tukey")] tukey = 14,
            [Description("Dolph-Chebyshev")] dolph = 15,
            [Description("Cauchy")] cauchy = 16,
            [Description("Parzen")] parzen = 17,
            [Description("Poisson")] poisson = 18,
            [Description("Bohman")] bohman = 19,

        }
    }
}
