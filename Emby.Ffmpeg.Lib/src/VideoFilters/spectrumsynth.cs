/*
 * Describes the spectrumsynth filter for the graph: two video inputs, magnitude at index 0 and
 * phase at index 1, both Yuv3, feed one audio output in FLTP samples. The constructor hands these
 * pins, the feature switches and the static OptionDefinitions to VideoFilterBase. Each property
 * then reads or writes one key in the inherited Options store through Options.Int or
 * Options.Float, and the enum-typed properties cast the stored int to and from a nested enum. A
 * property, its key string, its default in OptionDefinitions and its DefaultValue attribute
 * therefore have to be changed together.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Spectrum-to-audio wrapper. The enum values below are cast directly to and from the stored
    /// ints, so each must equal the integer of its named item in OptionDefinitions.
    /// </summary>
    [Serializable]
    public sealed class spectrumsynth : Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        /// <summary>
        /// sample_rate and channels carry the Audio flag because they describe the produced audio.
        /// The remaining options carry the Video flag.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Audio | AvOptionFlags.Filtering;
        /// <summary>
        /// Shares the Filtering bit with ConstFlags1, and only the media-type bit differs.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Filtering |  AvOptionFlags.Video;
        private const string ConstKey = "spectrumsynth";
        private const string ConstDescription = "Convert input spectrum videos to audio output";
        /// <summary>
        /// Both inputs are Yuv3, and they are told apart by name and index: magnitude at 0 and
        /// phase at 1.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {new VideoInputPin("magnitude", 0, ColorFormats.Yuv3), new VideoInputPin("phase", 1, ColorFormats.Yuv3)};
        /// <summary>
        /// The only output is an audio pin with planar float samples, so this filter's output is
        /// audio although the class derives from VideoFilterBase.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = {new AudioOutputPin("default", 0, SampleFormats.FLTP)};
        /// <summary>
        /// Slice threading, timeline and commands are all off for this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// The static OptionDefinitions is initialised before any instance is constructed, so the
        /// base always receives the full option list.
        /// </summary>
        public spectrumsynth() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }


        /// <summary>
        /// Defaults are 44100 Hz within 15625..192000 and one channel of at most 8. scale defaults
        /// to 1 (log), slide to 2 (fullframe), win_func to 0 (rect), and overlap to 1 within 0..1.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("sample_rate", "set sample rate", 44100, ConstFlags1, 15625, 192000, null),
            new OptionDefInt("channels", "set channels", 1, ConstFlags1, 1, 8, null),
            new OptionDefInt("scale", "set input amplitude scale", 1, ConstFlags2, 0, 1, new[]
            {
                new OptionDefInt.Item((int) scaleEnum.lin, "lin", "Linear"), 
                new OptionDefInt.Item((int) scaleEnum.log, "log", "Logarithmic")
            }),
            new OptionDefInt("slide", "set input sliding mode", 2, ConstFlags2, 0, 3, new[]
            {
                new OptionDefInt.Item((int) slideEnum.replace, "replace", "Consume old columns with new"), 
                new OptionDefInt.Item((int) slideEnum.scroll, "scroll", "Consume only most right column"), 
                new OptionDefInt.Item((int) slideEnum.fullframe, "fullframe", "Consume full frames"), 
                new OptionDefInt.Item((int) slideEnum.rscroll, "rscroll", "Consume only most left column")
            }),
            new OptionDefInt("win_func", "set window function", 0, ConstFlags2, 0, 19, new[]
            {
                new OptionDefInt.Item((int) win_funcEnum.rect, "rect", "Rectangular"), 
                new OptionDefInt.Item((int) win_funcEnum.bartlett, "bartlett", "Bartlett"), 
                new OptionDefInt.Item((int) win_funcEnum.hann, "hann", "Hann"), 
                new OptionDefInt.Item((int) win_funcEnum.hanning, "hanning", "Hanning"), 
                new OptionDefInt.Item((int) win_funcEnum.hamming, "hamming", "Hamming"), 
                new OptionDefInt.Item((int) win_funcEnum.blackman, "blackman", "Blackman"), 
                new OptionDefInt.Item((int) win_funcEnum.welch, "welch", "Welch"), 
                new OptionDefInt.Item((int) win_funcEnum.flattop, "flattop", "Flat-top"), 
                new OptionDefInt.Item((int) win_funcEnum.bharris, "bharris", "Blackman-Harris"), 
                new OptionDefInt.Item((int) win_funcEnum.bnuttall, "bnuttall", "Blackman-Nuttall"), 
                new OptionDefInt.Item((int) win_funcEnum.bhann, "bhann", "Bartlett-Hann"), 
                new OptionDefInt.Item((int) win_funcEnum.sine, "sine", "Sine"), 
                new OptionDefInt.Item((int) win_funcEnum.nuttall, "nuttall", "Nuttall"), 
                new OptionDefInt.Item((int) win_funcEnum.lanczos, "lanczos", "Lanczos"), 
                new OptionDefInt.Item((int) win_funcEnum.gauss, "gauss", "Gauss"), 
                new OptionDefInt.Item((int) win_funcEnum.tukey, "tukey", "Tukey"), 
                new OptionDefInt.Item((int) win_funcEnum.dolph, "dolph", "Dolph-Chebyshev"), 
                new OptionDefInt.Item((int) win_funcEnum.cauchy, "cauchy", "Cauchy"), 
                new OptionDefInt.Item((int) win_funcEnum.parzen, "parzen", "Parzen"), 
                new OptionDefInt.Item((int) win_funcEnum.poisson, "poisson", "Poisson"), 
                new OptionDefInt.Item((int) win_funcEnum.bohman, "bohman", "Bohman")
            }),
            new OptionDefFloat("overlap", "set window overlap", 1, ConstFlags2, 0, 1, null),
            new OptionDefInt("orientation", "set orientation", 0, ConstFlags2, 0, 1, new[]
            {
                new OptionDefInt.Item((int) orientationEnum.vertical, "vertical", "The Vertical Value"), 
                new OptionDefInt.Item((int) orientationEnum.horizontal, "horizontal", "The Horizontal Value")
            })
        };


        /// <summary>
        /// Stored as a plain int in hertz. The definition bounds it to 15625..192000, and the
        /// attribute default 44100 repeats the definition's default.
        /// </summary>
        [Description("Set sample rate")]
        [DefaultValue(44100)]
        public int? sample_rate { get => Options.Int["sample_rate"]; set => Options.Int["sample_rate"] = value; }


        /// <summary>
        /// Channel count for the produced audio, bounded to 1..8, so 0 is outside the defined
        /// range.
        /// </summary>
        [Description("Set channels")]
        [DefaultValue(1)]
        public int? channels { get => Options.Int["channels"]; set => Options.Int["channels"] = value; }


        /// <summary>
        /// The getter casts the stored int straight to scaleEnum, so a stored 0 reads as lin and a
        /// stored 1 as log. A null stays null in both directions because both casts are nullable.
        /// </summary>
        [Description("Set input amplitude scale")]
        [DefaultValue(1)]
        public scaleEnum? scale { get => (scaleEnum?)Options.Int["scale"]; set => Options.Int["scale"] = (int?)value; }


        /// <summary>
        /// Uses the same cast scheme as scale: a stored 3 reads as slideEnum.rscroll, and setting
        /// fullframe stores 2.
        /// </summary>
        [Description("Set input sliding mode")]
        [DefaultValue(2)]
        public slideEnum? slide { get => (slideEnum?)Options.Int["slide"]; set => Options.Int["slide"] = (int?)value; }


        /// <summary>
        /// The range 0..19 covers every value in win_funcEnum.
        /// </summary>
        [Description("Set window function")]
        [DefaultValue(0)]
        public win_funcEnum? win_func { get => (win_funcEnum?)Options.Int["win_func"]; set => Options.Int["win_func"] = (int?)value; }


        /// <summary>
        /// A fraction in 0..1 with no named items, and its default 1 is the top of that range.
        /// </summary>
        [Description("Set window overlap")]
        [DefaultValue(1)]
        public float? overlap { get => Options.Float["overlap"]; set => Options.Float["overlap"] = value; }


        /// <summary>
        /// A stored 0 reads as vertical, which is the default, and a stored 1 reads as horizontal.
        /// </summary>
        [Description("Set orientation")]
        [DefaultValue(0)]
        public orientationEnum? orientation { get => (orientationEnum?)Options.Int["orientation"]; set => Options.Int["orientation"] = (int?)value; }


        /// <summary>
        /// lin 0 and log 1 equal the integers given to the scale items and span the option's 0..1
        /// range exactly.
        /// </summary>
        public enum scaleEnum
        {
            [Description("Linear")]
            lin = 0,
            [Description("Logarithmic")]
            log = 1
        }


        /// <summary>
        /// The range 0..3 covers all four modes. The default 2 is fullframe.
        /// </summary>
        public enum slideEnum
        {
            [Description("Consume old columns with new")]
            replace = 0,
            /// <summary>
            /// scroll and rscroll differ only in which edge column they consume: the rightmost for
            /// scroll and the leftmost for rscroll.
            /// </summary>
            [Description("Consume only most right column")]
            scroll = 1,
            [Description("Consume full frames")]
            fullframe = 2,
            [Description("Consume only most left column")]
            rscroll = 3
        }


        /// <summary>
        /// Values follow the option integers, not declaration order. For example, bartlett is 4
        /// though listed second, and bhann is 11 though listed before sine (9). hann and hanning
        /// share 1, so a stored 1 is a single enum value, and turning it into a name may give
        /// either.
        /// </summary>
        public enum win_funcEnum
        {
            /// <summary>
            /// rect is 0, the default stored for win_func.
            /// </summary>
            [Description("Rectangular")]
            rect = 0,
            [Description("Bartlett")]
            bartlett = 4,
            /// <summary>
            /// Setting hanning stores 1, the same as hann, and the value read back compares equal
            /// to both members.
            /// </summary>
            [Description("Hann")]
            hann = 1,
            [Description("Hanning")]
            hanning = 1,
            [Description("Hamming")]
            hamming = 2,
            [Description("Blackman")]
            blackman = 3,
            [Description("Welch")]
            welch = 5,
            [Description("Flat-top")]
            flattop = 6,
            [Description("Blackman-Harris")]
            bharris = 7,
            [Description("Blackman-Nuttall")]
            bnuttall = 8,
            [Description("Bartlett-Hann")]
            bhann = 11,
            /// <summary>
            /// sine 9 and nuttall 10 fill the gap between bnuttall 8 and bhann 11, so every integer
            /// from 0 to 19 is used.
            /// </summary>
            [Description("Sine")]
            sine = 9,
            [Description("Nuttall")]
            nuttall = 10,
            [Description("Lanczos")]
            lanczos = 12,
            [Description("Gauss")]
            gauss = 13,
            [Description("Tukey")]
            tukey = 14,
            [Description("Dolph-Chebyshev")]
            dolph = 15,
            [Description("Cauchy")]
            cauchy = 16,
            [Description("Parzen")]
            parzen = 17,
            [Description("Poisson")]
            poisson = 18,
            /// <summary>
            /// bohman, at 19, is the highest value and equals the upper bound given for win_func.
            /// </summary>
            [Description("Bohman")]
            bohman = 19
        }

        /// <summary>
        /// vertical 0 and horizontal 1 match the orientation items and span its 0..1 range, with 0
        /// as the default.
        /// </summary>
        public enum orientationEnum
        {
            [Description("The vertical value")]
            vertical = 0,
            [Description("The horizontal value")]
            horizontal = 1
        }
    }
}
