/*
 * Describes the rv10 encoder ("RealVideo 1.0") to the library. The constructor hands fixed
 * capability constants, one accepted pixel format and a static table of option definitions to
 * VideoEncoderBase. Typed properties then read and write the instance's Options store under the
 * same option names. Each property uses the store (Flags, Int, Float or String) that matches its
 * definition's kind, and the enum-typed properties convert between their enum and the stored
 * number or flag string. Warning 1591, for missing XML comments on public members, is turned off
 * here and restored after the namespace.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Serializable marks the type for runtime serialization, and sealed keeps any subclass from
    /// altering the option set or properties.
    /// </summary>
    [Serializable]
    public sealed class rv10 : VideoEncoderBase
    {
        /// <summary>
        /// Every option definition and every flag or enum value below carries this same pair,
        /// marking it as an encoding option for video streams.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =
                    AvOptionFlags.Encoding | AvOptionFlags.VideoParam;

        /// <summary>
        /// Key and description go unchanged to the base constructor as its first two arguments.
        /// </summary>
        private const string ConstKey = "rv10";
        private const string ConstDescription = "RealVideo 1.0";
        /// <summary>
        /// No general or threading capabilities are declared; both are passed to the base as None.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// An empty array rather than null, so the base receives a list with zero hardware devices.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        /// <summary>
        /// yuv420p in little-endian order is the only pixel format listed for this encoder.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] {
                        new PixelFormat(ColorFormats.yuv420p, Endian.LittleEndian) };

        /// <summary>
        /// Only forwards the static constants and OptionDefinitions. Static initializers have
        /// already run in textual order before the first instance is built, so the arrays and the
        /// collection exist when referenced here. Every instance gets the same OptionDefinitions
        /// collection object.
        /// </summary>
        public rv10()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each entry gives a name, a description, a default, the flags and, for numeric kinds, a
        /// minimum and maximum; enum entries also list their named values. These names are the keys
        /// the properties below use in Options, so renaming an entry means renaming the matching
        /// key as well. Built once for the type.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFlags("mpv_flags", "Flags common for all mpegvideo-based encoders.", null, ConstFlags1, new FlagValueCollection
            {
                { "skip_rd", "RD optimal MB level residual skipping", ConstFlags1 },
                { "strict_gop", "Strictly enforce gop size", ConstFlags1 },
                { "qp_rd", "Use rate distortion optimization for qp selection", ConstFlags1 },
                { "cbp_rd", "use rate distortion optimization for CBP", ConstFlags1 },
                { "naq", "normalize adaptive quantization", ConstFlags1 },
                { "mv0", "always try a mb with mv=<0,0>", ConstFlags1 },
            }),
            new OptionDefInt("luma_elim_threshold", "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)",          0 , ConstFlags1 ,int.MinValue        , int.MaxValue),
            new OptionDefInt("chroma_elim_threshold", "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0 , ConstFlags1 ,int.MinValue        , int.MaxValue),
            new OptionDefInt("quantizer_noise_shaping", "",                                                                                                       0 , ConstFlags1 ,0                   , int.MaxValue),
            new OptionDefInt("error_rate", "Simulate errors in the bitstream to test error concealment.",                                                         0 , ConstFlags1 ,0                   , int.MaxValue),
            new OptionDefFloat("qsquish", "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)",                        0 , ConstFlags1 ,0, 99),
            new OptionDefFloat("rc_qmod_amp", "experimental quantizer modulation",                                                                                0 , ConstFlags1 ,float.MinValue      , float.MaxValue),
            new OptionDefInt("rc_qmod_freq", "experimental quantizer modulation",                                                                                 0 , ConstFlags1 ,int.MinValue        , int.MaxValue),
            new OptionDefString("rc_eq", "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex." , null,ConstFlags1),
            new OptionDefFloat("rc_init_cplx", "initial complexity for 1-pass encoding",                                                                          0 , ConstFlags1 ,float.MinValue      , float.MaxValue),
            new OptionDefFloat("rc_buf_aggressivity", "currently useless",                                                                                        1 , ConstFlags1 ,float.MinValue      , float.MaxValue),
            new OptionDefFloat("border_mask", "increase the quantizer for macroblocks close to borders",                                                          0 , ConstFlags1 ,float.MinValue      , float.MaxValue),
            new OptionDefInt("lmin", "minimum Lagrange factor (VBR)",                                                                                             236, ConstFlags1 ,0                   , int.MaxValue),
            new OptionDefInt("lmax", "maximum Lagrange factor (VBR)",                                                                                             3658,ConstFlags1 ,0                   , int.MaxValue),
            new OptionDefInt("skip_threshold", "Frame skip threshold",                                                                                            0 , ConstFlags1 ,int.MinValue        , int.MaxValue),
            new OptionDefInt("skip_factor", "Frame skip factor",                                                                                                  0 , ConstFlags1 ,int.MinValue        , int.MaxValue),
            new OptionDefInt("skip_exp", "Frame skip exponent",                                                                                                   0 , ConstFlags1 ,int.MinValue        , int.MaxValue),
            new OptionDefEnum("skip_cmp", "Frame skip compare function",                                                                                          13, ConstFlags1, int.MinValue, int.MaxValue, null, new EnumValueCollection{
                                                { 0, "sad", "Sum of absolute differences, fast" , ConstFlags1 } ,
                                                { 1, "sse", "Sum of squared errors" , ConstFlags1 } ,
                                                { 2, "satd", "Sum of absolute Hadamard transformed differences" , ConstFlags1 } ,
                                                { 3, "dct", "Sum of absolute DCT transformed differences" , ConstFlags1 } ,
                                                { 4, "psnr", "Sum of squared quantization errors, low quality" , ConstFlags1 } ,
                                                { 5, "bit", "Number of bits needed for the block" , ConstFlags1 } ,
                                                { 6, "rd", "Rate distortion optimal, slow" , ConstFlags1 } ,
                                                { 7, "zero", "Zero" , ConstFlags1 } ,
                                                { 8, "vsad", "Sum of absolute vertical differences" , ConstFlags1 } ,
                                                { 9, "vsse", "Sum of squared vertical differences" , ConstFlags1 } ,
                                                { 10, "nsse", "Noise preserving sum of squared differences" , ConstFlags1 } ,
                                                { 14, "dct264", null , ConstFlags1 } ,
                                                { 13, "dctmax", null , ConstFlags1 } ,
                                                { 256, "chroma", null , ConstFlags1 } ,
                                                { 15, "msad", "Sum of absolute differences, median predicted" , ConstFlags1 } ,
            }),
            new OptionDefInt("sc_threshold", "Scene change threshold",                                                                                            0 , ConstFlags1 ,int.MinValue        , int.MaxValue),
            new OptionDefInt("noise_reduction", "Noise reduction",                                                                                                0 , ConstFlags1 ,int.MinValue        , int.MaxValue),
            new OptionDefInt("ps", "RTP payload size in bytes",                                                                                                   0 , ConstFlags1 ,int.MinValue        , int.MaxValue),
            new OptionDefEnum("motion_est", "motion estimation algorithm",                                                                                        1 , ConstFlags1,0                   , 2, null,
                    new EnumValueCollection{
                                                            { 0, "zero"  , null, ConstFlags1 } ,
                                                            { 1, "epzs"  , null, ConstFlags1} ,
                                                            { 2, "xone"  , null , ConstFlags1} ,
                                        }),
            new OptionDefInt("mepc", "Motion estimation bitrate penalty compensation (1.0 = 256)", 256, ConstFlags1 ,int.MinValue        , int.MaxValue),
            new OptionDefInt("mepre", "pre motion estimation",                                                                                                    0 , ConstFlags1 ,int.MinValue        , int.MaxValue),
            new OptionDefInt("intra_penalty", "Penalty for intra blocks in block decision",                                                                       0 , ConstFlags1 ,0                   , null),
        };


        /// <summary>
        /// The attributes on each property repeat the description and default of its definition.
        /// DefaultValue only records metadata and assigns nothing, so the two places must be edited
        /// together.
        /// </summary>
        [Description("Flags common for all mpegvideo-based encoders.")]
        [DefaultValue(null)]
        public mpv_flagsEnum? mpv_flags
        {
            // The flags store holds a string, and ParseAsFlags turns it into mpv_flagsEnum. For
            // example, qp_rd together with naq gives 4 | 16 = 20.
            get => (mpv_flagsEnum?)FlagsConverter.ParseAsFlags<mpv_flagsEnum>(Options.Flags["mpv_flags"]);
            // Writes back through ToFlagsString so the store keeps the string form that the getter
            // parses.
            set => Options.Flags["mpv_flags"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        /// Both elimination thresholds accept any int, negatives included, because their
        /// definitions span int.MinValue to int.MaxValue.
        /// </summary>
        [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? luma_elim_threshold { get => Options.Int["luma_elim_threshold"]; set => Options.Int["luma_elim_threshold"] = value; }

        [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? chroma_elim_threshold { get => Options.Int["chroma_elim_threshold"]; set => Options.Int["chroma_elim_threshold"] = value; }

        /// <summary>
        /// quantizer_noise_shaping and error_rate both have a minimum of 0 in their definitions.
        /// quantizer_noise_shaping has an empty description there.
        /// </summary>
        [Description("The quantizer_noise_shaping")]
        [DefaultValue(0)]
        public int? quantizer_noise_shaping { get => Options.Int["quantizer_noise_shaping"]; set => Options.Int["quantizer_noise_shaping"] = value; }

        [Description("Simulate errors in the bitstream to test error concealment.")]
        [DefaultValue(0)]
        public int? error_rate { get => Options.Int["error_rate"]; set => Options.Int["error_rate"] = value; }

        /// <summary>
        /// qsquish is bounded from 0 to 99 in its definition, while the other float options span
        /// float.MinValue to float.MaxValue.
        /// </summary>
        [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        [DefaultValue(0)]
        public float? qsquish { get => Options.Float["qsquish"]; set => Options.Float["qsquish"] = value; }

        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public float? rc_qmod_amp { get => Options.Float["rc_qmod_amp"]; set => Options.Float["rc_qmod_amp"] = value; }

        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public int? rc_qmod_freq { get => Options.Int["rc_qmod_freq"]; set => Options.Int["rc_qmod_freq"] = value; }

        /// <summary>
        /// Has no DefaultValue attribute, since its definition passes null as the default. It is
        /// the only option kept in the String collection, and its definition sets no range.
        /// </summary>
        [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string rc_eq { get => Options.String["rc_eq"]; set => Options.String["rc_eq"] = value; }

        [Description("Initial complexity for 1-pass encoding")]
        [DefaultValue(0)]
        public float? rc_init_cplx { get => Options.Float["rc_init_cplx"]; set => Options.Float["rc_init_cplx"] = value; }

        /// <summary>
        /// Defaults to 1 both here and in the definition, unlike most numeric options, which
        /// default to 0.
        /// </summary>
        [Description("Currently useless")]
        [DefaultValue(1)]
        public float? rc_buf_aggressivity { get => Options.Float["rc_buf_aggressivity"]; set => Options.Float["rc_buf_aggressivity"] = value; }

        [Description("Increase the quantizer for macroblocks close to borders")]
        [DefaultValue(0)]
        public float? border_mask { get => Options.Float["border_mask"]; set => Options.Float["border_mask"] = value; }

        /// <summary>
        /// lmin defaults to 236 and lmax to 3658, and both have a minimum of 0. Nothing in these
        /// definitions requires lmin to stay below lmax.
        /// </summary>
        [Description("Minimum Lagrange factor (VBR)")]
        [DefaultValue(236)]
        public int? lmin { get => Options.Int["lmin"]; set => Options.Int["lmin"] = value; }

        [Description("Maximum Lagrange factor (VBR)")]
        [DefaultValue(3658)]
        public int? lmax { get => Options.Int["lmax"]; set => Options.Int["lmax"] = value; }

        [Description("Frame skip threshold")]
        [DefaultValue(0)]
        public int? skip_threshold { get => Options.Int["skip_threshold"]; set => Options.Int["skip_threshold"] = value; }

        [Description("Frame skip factor")]
        [DefaultValue(0)]
        public int? skip_factor { get => Options.Int["skip_factor"]; set => Options.Int["skip_factor"] = value; }

        [Description("Frame skip exponent")]
        [DefaultValue(0)]
        public int? skip_exp { get => Options.Int["skip_exp"]; set => Options.Int["skip_exp"] = value; }

        /// <summary>
        /// The stored int is cast straight to skip_cmpEnum, so the default 13 reads back as dctmax.
        /// Any int converts, including numbers such as 11 that no member names, and the setter
        /// stores the member's number.
        /// </summary>
        [Description("Frame skip compare function")]
        [DefaultValue(13)]
        public skip_cmpEnum? skip_cmp { get => (skip_cmpEnum?)Options.Int["skip_cmp"]; set => Options.Int["skip_cmp"] = (int?)value; }

        [Description("Scene change threshold")]
        [DefaultValue(0)]
        public int? sc_threshold { get => Options.Int["sc_threshold"]; set => Options.Int["sc_threshold"] = value; }

        [Description("Noise reduction")]
        [DefaultValue(0)]
        public int? noise_reduction { get => Options.Int["noise_reduction"]; set => Options.Int["noise_reduction"] = value; }

        [Description("RTP payload size in bytes")]
        [DefaultValue(0)]
        public int? ps { get => Options.Int["ps"]; set => Options.Int["ps"] = value; }

        /// <summary>
        /// motion_est is limited to 0 through 2 in its definition, matching zero, epzs and xone.
        /// The default 1 reads back as epzs.
        /// </summary>
        [Description("Motion estimation algorithm")]
        [DefaultValue(1)]
        public motion_estEnum? motion_est { get => (motion_estEnum?)Options.Int["motion_est"]; set => Options.Int["motion_est"] = (int?)value; }

        /// <summary>
        /// Uses the fixed-point scale from the description, where 256 stands for 1.0, so 128 means
        /// 0.5 and 512 means 2.0.
        /// </summary>
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        [DefaultValue(256)]
        public int? mepc { get => Options.Int["mepc"]; set => Options.Int["mepc"] = value; }

        [Description("Pre motion estimation")]
        [DefaultValue(0)]
        public int? mepre { get => Options.Int["mepre"]; set => Options.Int["mepre"] = value; }

        /// <summary>
        /// Its definition passes null as the maximum where the other int options give int.MaxValue,
        /// and it sets a minimum of 0.
        /// </summary>
        [Description("Penalty for intra blocks in block decision")]
        [DefaultValue(0)]
        public int? intra_penalty { get => Options.Int["intra_penalty"]; set => Options.Int["intra_penalty"] = value; }

        /// <summary>
        /// Members take implicit values 0, 1 and 2 in declaration order, matching the numbers in
        /// the motion_est definition. Reordering them would change what stored values mean.
        /// </summary>
        public enum motion_estEnum
        {
            [Description("The zero value")]
            zero,

            [Description("The epzs value")]
            epzs,

            [Description("The xone value")]
            xone,
        }

        /// <summary>
        /// Values are distinct powers of two so they combine with |. none = 0 is the value with no
        /// bit set.
        /// </summary>
        [Flags]
        public enum mpv_flagsEnum
        {
            [Description("No flag is set")]
            none = 0,

            [Description("RD optimal MB level residual skipping")]
            skip_rd = 1,

            [Description("Strictly enforce gop size")]
            strict_gop = 2,

            [Description("Use rate distortion optimization for qp selection")]
            qp_rd = 4,

            [Description("Use rate distortion optimization for CBP")]
            cbp_rd = 8,

            [Description("Normalize adaptive quantization")]
            naq = 16,

            [Description("Always try a mb with mv=<0,0>")]
            mv0 = 32,
        }

        /// <summary>
        /// sad through nsse are implicitly numbered 0 to 10, matching the skip_cmp table. The
        /// members after them need explicit values because their numbers do not follow on.
        /// </summary>
        public enum skip_cmpEnum
        {
            [Description("Sum of absolute differences, fast")]
            sad,

            [Description("Sum of squared errors")]
            sse,

            [Description("Sum of absolute Hadamard transformed differences")]
            satd,

            [Description("Sum of absolute DCT transformed differences")]
            dct,

            [Description("Sum of squared quantization errors, low quality")]
            psnr,

            [Description("Number of bits needed for the block")]
            bit,

            [Description("Rate distortion optimal, slow")]
            rd,

            [Description("Zero")]
            zero,

            [Description("Sum of absolute vertical differences")]
            vsad,

            [Description("Sum of squared vertical differences")]
            vsse,

            [Description("Noise preserving sum of squared differences")]
            nsse,

            /// <summary>
            /// Without "= 14" this member would take 11, the next value after nsse. The skip_cmp
            /// table lists dct264 as 14.
            /// </summary>
            [Description("The dct264 value")]
            dct264 = 14,

            /// <summary>
            /// 13 is the skip_cmp default, so DefaultValue(13) on the property corresponds to this
            /// member.
            /// </summary>
            [Description("The dctmax value")]
            dctmax = 13,

            /// <summary>
            /// Given explicitly as 256, the same number the skip_cmp table uses for chroma.
            /// </summary>
            [Description("The chroma value")]
            chroma = 256,

            /// <summary>
            /// Needs its explicit 15, because a member declared after chroma with no value would
            /// become 257.
            /// </summary>
            [Description("Sum of absolute differences, median predicted")]
            msad = 15,
        }
    }
}
#pragma warning restore 1591
