/*
 * Describes the FLAC encoder to the library. Fixed identity and capability values and a static
 * table of tunable options go to AudioEncoderBase in the constructor. Typed nullable properties
 * then read and write those options by name through Options. Each property uses nameof of itself
 * as its key, so renaming a property without renaming the matching entry in OptionDefinitions
 * breaks the lookup. Enum-typed properties are stored through Options.Int and cast to int? or back
 * to the enum on each access, and a null value stays null both ways.
 */
namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Encoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class flac : AudioEncoderBase
    {
        #region Variables

        /// <summary>
        /// One flag set, audio parameter plus encoding, is shared by every option definition and
        /// enum value below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Encoding;
        private const string ConstKey = "flac";
        private const string ConstDescription = "FLAC (Free Lossless Audio Codec)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = { };
        /// <summary>
        /// Two sample formats are listed here, while g722, g723_1 and g726 list S16 alone.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S16, SampleFormats.S32 };
        /// <summary>
        /// Left empty, like ConstSampleRates, whereas g722 and g723_1 list mono.
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts = { };

        #endregion

        /// <summary>
        /// Each instance hands the same static OptionDefinitions collection to the base
        /// constructor, so all flac instances share one definition table.
        /// </summary>
        public flac()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        { }

        /// <summary>
        /// Each entry's name string must equal the nameof key its property uses, and its default
        /// matches that property's DefaultValue attribute. For int entries the last two numbers
        /// bound the value; for example, lpc_coeff_precision runs from 0 to 15 and starts at 15.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            // ReSharper disable once StyleCop.SA1118
            new OptionDefInt("lpc_coeff_precision", "LPC coefficient precision", 15, ConstFlags1, 0, 15),
            new OptionDefEnum(
                "lpc_type", "LPC algorithm", -1, ConstFlags1, -1, 3, null, new EnumValueCollection
                {
                    {(int)lpc_typeEnum.none, "none", null, ConstFlags1},
                    {(int)lpc_typeEnum.@fixed, "fixed", null, ConstFlags1},
                    {(int)lpc_typeEnum.levinson, "levinson", null, ConstFlags1},
                    {(int)lpc_typeEnum.cholesky, "cholesky", null, ConstFlags1}
                }),
            new OptionDefInt("lpc_passes", "Number of passes to use for Cholesky factorization during LPC analysis", 2, ConstFlags1, 1, int.MaxValue),
            new OptionDefInt("min_partition_order", "", -1, ConstFlags1, -1, 8),
            new OptionDefInt("max_partition_order", "", -1, ConstFlags1, -1, 8),
            new OptionDefEnum(
                "prediction_order_method", "Search method for selecting prediction order", -1, ConstFlags1, -1, 5, null, new EnumValueCollection
                {
                    {(int)prediction_order_methodEnum.estimation, "estimation", null, ConstFlags1},
                    {(int)prediction_order_methodEnum._2level, "2level", null, ConstFlags1},
                    {(int)prediction_order_methodEnum._4level, "4level", null, ConstFlags1},
                    {(int)prediction_order_methodEnum._8level, "8level", null, ConstFlags1},
                    {(int)prediction_order_methodEnum.search, "search", null, ConstFlags1},
                    {(int)prediction_order_methodEnum.log, "log", null, ConstFlags1}
                }),
            new OptionDefEnum(
                "ch_mode", "Stereo decorrelation mode", -1, ConstFlags1, -1, 3, null, new EnumValueCollection
                {
                    {(int)ch_modeEnum.auto, "auto", null, ConstFlags1},
                    {(int)ch_modeEnum.indep, "indep", null, ConstFlags1},
                    {(int)ch_modeEnum.left_side, "left_side", null, ConstFlags1},
                    {(int)ch_modeEnum.right_side, "right_side", null, ConstFlags1},
                    {(int)ch_modeEnum.mid_side, "mid_side", null, ConstFlags1}
                }),
            new OptionDefBool("exact_rice_parameters", "Calculate rice parameters exactly", false, "False", ConstFlags1),
            new OptionDefBool("multi_dim_quant", "Multi-dimensional quantization", false, "False", ConstFlags1),
            new OptionDefInt("min_prediction_order", "", -1, ConstFlags1, -1, 32),
            new OptionDefInt("max_prediction_order", "", -1, ConstFlags1, -1, 32)
        };


        [Description("LPC coefficient precision")]
        [DefaultValue(15)]
        public int? lpc_coeff_precision
        {
            get => Options.Int[nameof(lpc_coeff_precision)];
            set => Options.Int[nameof(lpc_coeff_precision)] = value;
        }

        [Description("LPC algorithm")]
        [DefaultValue(-1)]
        public lpc_typeEnum? lpc_type
        {
            // Casting int? to lpc_typeEnum? keeps null as null, and a stored -1 yields an
            // lpc_typeEnum value that matches no named member instead of throwing.
            get => (lpc_typeEnum?)Options.Int[nameof(lpc_type)];
            set => Options.Int[nameof(lpc_type)] = (int?)value;
        }

        [Description("Number of passes to use for Cholesky factorization during LPC analysis")]
        [DefaultValue(2)]
        public int? lpc_passes
        {
            get => Options.Int[nameof(lpc_passes)];
            set => Options.Int[nameof(lpc_passes)] = value;
        }

        [Description("The min_partition_order")]
        [DefaultValue(-1)]
        public int? min_partition_order
        {
            get => Options.Int[nameof(min_partition_order)];
            set => Options.Int[nameof(min_partition_order)] = value;
        }

        [Description("The max_partition_order")]
        [DefaultValue(-1)]
        public int? max_partition_order
        {
            get => Options.Int[nameof(max_partition_order)];
            set => Options.Int[nameof(max_partition_order)] = value;
        }

        [Description("Search method for selecting prediction order")]
        [DefaultValue(-1)]
        public prediction_order_methodEnum? prediction_order_method
        {
            // A stored -1 reads back as an unnamed prediction_order_methodEnum value, like
            // lpc_type.
            get => (prediction_order_methodEnum?)Options.Int[nameof(prediction_order_method)];
            set => Options.Int[nameof(prediction_order_method)] = (int?)value;
        }

        [Description("Stereo decorrelation mode")]
        [DefaultValue(-1)]
        public ch_modeEnum? ch_mode
        {
            // A stored -1 default reads back as ch_modeEnum.auto.
            get => (ch_modeEnum?)Options.Int[nameof(ch_mode)];
            set => Options.Int[nameof(ch_mode)] = (int?)value;
        }

        [Description("Calculate rice parameters exactly")]
        [DefaultValue(false)]
        public bool? exact_rice_parameters
        {
            // Boolean options go through Options.Bool rather than Options.Int, under the same
            // nameof key rule.
            get => Options.Bool[nameof(exact_rice_parameters)];
            set => Options.Bool[nameof(exact_rice_parameters)] = value;
        }

        [Description("Multi-dimensional quantization")]
        [DefaultValue(false)]
        public bool? multi_dim_quant
        {
            get => Options.Bool[nameof(multi_dim_quant)];
            set => Options.Bool[nameof(multi_dim_quant)] = value;
        }

        [Description("The min_prediction_order")]
        [DefaultValue(-1)]
        public int? min_prediction_order
        {
            get => Options.Int[nameof(min_prediction_order)];
            set => Options.Int[nameof(min_prediction_order)] = value;
        }

        [Description("The max_prediction_order")]
        [DefaultValue(-1)]
        public int? max_prediction_order
        {
            get => Options.Int[nameof(max_prediction_order)];
            set => Options.Int[nameof(max_prediction_order)] = value;
        }

        /// <summary>
        /// These underlying numbers are what the lpc_type setter stores and must match the values
        /// in the lpc_type definition. The @ prefix lets the C# keyword fixed serve as a member
        /// name.
        /// </summary>
        public enum lpc_typeEnum
        {
            [Description("The none value")]
            none = 0,

            [Description("The fixed value")]
            @fixed = 1,

            [Description("The levinson value")]
            levinson = 2,

            [Description("The cholesky value")]
            cholesky = 3,
        }

        /// <summary>
        /// Option value strings beginning with a digit get a leading underscore as member names, so
        /// "2level" becomes _2level. The string in the definition table is what names the value.
        /// </summary>
        public enum prediction_order_methodEnum
        {
            [Description("The estimation value")]
            estimation = 0,

            [Description("The 2level value")]
            _2level = 1,

            [Description("The 4level value")]
            _4level = 2,

            [Description("The 8level value")]
            _8level = 3,

            [Description("The search value")]
            search = 4,

            [Description("The log value")]
            log = 5,
        }

        /// <summary>
        /// auto is the only member below zero, and it matches the option's -1 default.
        /// </summary>
        public enum ch_modeEnum
        {
            [Description("The auto value")]
            auto = -1,

            [Description("The indep value")]
            indep = 0,

            [Description("The left_side value")]
            left_side = 1,

            [Description("The right_side value")]
            right_side = 2,

            [Description("The mid_side value")]
            mid_side = 3,
        }
    }
}
