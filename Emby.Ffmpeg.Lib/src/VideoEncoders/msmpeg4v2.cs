/*
 * Describes one video encoder to the rest of the library. A static table of option definitions is
 * handed to the VideoEncoderBase constructor, along with fixed capability values, a hardware
 * device list and a pixel format list. Typed properties then read and write single option values
 * by name through the inherited Options store. Each property's key string must match a name in
 * OptionDefinitions, and its enum or flag members must match the numbers or names listed there;
 * nothing in this class links the table to the properties, so both must be edited together.
 * Nullable property types let a caller leave any option unset.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Declares no instance fields of its own. Every option value set through its properties lives
    /// in the inherited Options store, and the definitions, capabilities and formats come from
    /// static members shared by all instances.
    /// </summary>
    [Serializable]
    public sealed class msmpeg4v2 : VideoEncoderBase
    {
        #region "Constants"

        /// <summary>
        /// One combined flag value is given to every option and to every flag or enum value in the
        /// table below, marking each as a video parameter used for encoding. Changing this constant
        /// changes all of those entries at once.
        /// </summary>
        private const Model.Enums.AvOptionFlags ConstFlags1 = Model.Enums.AvOptionFlags.VideoParam |
                                                                      Model.Enums.AvOptionFlags.Encoding;
        private const string ConstKey = "msmpeg4v2";
        private const string ConstDescription = "MPEG-4 part 2 Microsoft variant version 2";
        /// <summary>
        /// Both capability values are None, so no general or threading capability is passed to the
        /// base constructor.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// An empty array rather than null, so the base constructor receives a zero-length hardware
        /// device list.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        /// <summary>
        /// Holds one entry, so yuv420p in little-endian order is the only pixel format passed to
        /// the base constructor.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] {
            new PixelFormat(Media.Model.Enums.ColorFormats.yuv420p, Media.Model.Enums.Endian.LittleEndian),
        };

        #endregion

        #region "Constructor"

        /// <summary>
        ///     Initializes a new instance of the msmpeg4v2 class.
        /// </summary>
        public msmpeg4v2() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
        {
        }

        #endregion

        #region "Option definitions"

        /// <summary>
        /// A static initializer builds this table before any constructor runs, and the one
        /// collection is shared by every msmpeg4v2 instance through the base call. Each entry gives
        /// a name, description, default value and flags, and numeric entries add a minimum and
        /// maximum. Entries carrying a FlagValueCollection or EnumValueCollection also list their
        /// allowed values. rc_eq gives only name, description, a null default and flags, with no
        /// range, because it holds text. mpv_flags likewise has a null default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            {
                "mpv_flags",
                "Flags common for all mpegvideo-based encoders.",
                null,
                ConstFlags1,
                new FlagValueCollection
                {
                    { "skip_rd", "RD optimal MB level residual skipping", ConstFlags1 },
                    { "strict_gop", "Strictly enforce gop size", ConstFlags1 },
                    { "qp_rd", "Use rate distortion optimization for qp selection", ConstFlags1 },
                    { "cbp_rd", "use rate distortion optimization for CBP", ConstFlags1 },
                    { "naq", "normalize adaptive quantization", ConstFlags1 },
                    { "mv0", "always try a mb with mv=<0,0>", ConstFlags1 },
                }
            },
            {
                "luma_elim_threshold",
                "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)",
                0,
                ConstFlags1,
                int.MinValue,
                int.MaxValue
            },
            {
                "chroma_elim_threshold",
                "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)",
                0,
                ConstFlags1,
                int.MinValue,
                int.MaxValue
            },
            {
                "quantizer_noise_shaping",
                "",
                0,
                ConstFlags1,
                0,
                int.MaxValue
            },
            {
                "error_rate",
                "Simulate errors in the bitstream to test error concealment.",
                0,
                ConstFlags1,
                0,
                int.MaxValue
            },
            {
                "qsquish",
                "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)",
                0.0F,
                ConstFlags1,
                0.0F,
                99.0F
            },
            {
                "rc_qmod_amp",
                "experimental quantizer modulation",
                0.0F,
                ConstFlags1,
                float.MinValue,
                float.MaxValue
            },
            {
                "rc_qmod_freq",
                "experimental quantizer modulation",
                0,
                ConstFlags1,
                int.MinValue,
                int.MaxValue
            },
            {
                "rc_eq",
                "Set rate control equation. When computing the expression, besides the standard functions " +
                "defined in the section \'Expression Evaluation\', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.",
                null,
                ConstFlags1
            },
            {
                "rc_init_cplx",
                "initial complexity for 1-pass encoding",
                0.0F,
                ConstFlags1,
                float.MinValue,
                float.MaxValue
            },
            {
                "rc_buf_aggressivity",
                "currently useless",
                1.0F,
                ConstFlags1,
                float.MinValue,
                float.MaxValue
            },
            {
                "border_mask",
                "increase the quantizer for macroblocks close to borders",
                0.0F,
                ConstFlags1,
                float.MinValue,
                float.MaxValue
            },
            {
                "lmin",
                "minimum Lagrange factor (VBR)",
                236,
                ConstFlags1,
                0,
                int.MaxValue
            },
            {
                "lmax",
                "maximum Lagrange factor (VBR)",
                3658,
                ConstFlags1,
                0,
                int.MaxValue
            },
            {
                "skip_threshold",
                "Frame skip threshold",
                0,
                ConstFlags1,
                int.MinValue,
                int.MaxValue
            },
            {
                "skip_factor",
                "Frame skip factor",
                0,
                ConstFlags1,
                int.MinValue,
                int.MaxValue
            },
            {
                "skip_exp",
                "Frame skip exponent",
                0,
                ConstFlags1,
                int.MinValue,
                int.MaxValue
            },
            {
                "skip_cmp",
                "Frame skip compare function",
                13,
                ConstFlags1,
                int.MinValue,
                int.MaxValue,
                null,
                new EnumValueCollection
                {
                    { 0, "sad", "Sum of absolute differences, fast", ConstFlags1 },
                    { 1, "sse", "Sum of squared errors", ConstFlags1 },
                    { 2, "satd", "Sum of absolute Hadamard transformed differences", ConstFlags1 },
                    { 3, "dct", "Sum of absolute DCT transformed differences", ConstFlags1 },
                    { 4, "psnr", "Sum of squared quantization errors, low quality", ConstFlags1 },
                    { 5, "bit", "Number of bits needed for the block", ConstFlags1 },
                    { 6, "rd", "Rate distortion optimal, slow", ConstFlags1 },
                    { 7, "zero", "Zero", ConstFlags1 },
                    { 8, "vsad", "Sum of absolute vertical differences", ConstFlags1 },
                    { 9, "vsse", "Sum of squared vertical differences", ConstFlags1 },
                    { 10, "nsse", "Noise preserving sum of squared differences", ConstFlags1 },
                    { 14, "dct264", null, ConstFlags1 },
                    { 13, "dctmax", null, ConstFlags1 },
                    { 256, "chroma", null, ConstFlags1 },
                    { 15, "msad", "Sum of absolute differences, median predicted", ConstFlags1 }
                }
            },
            {
                "sc_threshold",
                "Scene change threshold",
                0,
                ConstFlags1,
                int.MinValue,
                int.MaxValue
            },
            {
                "noise_reduction",
                "Noise reduction",
                0,
                ConstFlags1,
                int.MinValue,
                int.MaxValue
            },
            {
                "ps",
                "RTP payload size in bytes",
                0,
                ConstFlags1,
                int.MinValue,
                int.MaxValue
            },
            {
                "motion_est",
                "motion estimation algorithm",
                1,
                ConstFlags1,
                0,
                2,
                null,
                new EnumValueCollection
                {
                    { 0, "zero", null, ConstFlags1 },
                    { 1, "epzs", null, ConstFlags1 },
                    { 2, "xone", null, ConstFlags1 }
                }
            },
            {
                "mepc",
                "Motion estimation bitrate penalty compensation (1.0 = 256)",
                256,
                ConstFlags1,
                int.MinValue,
                int.MaxValue
            },
            {
                "mepre",
                "pre motion estimation",
                0,
                ConstFlags1,
                int.MinValue,
                int.MaxValue
            },
            {
                "intra_penalty",
                "Penalty for intra blocks in block decision",
                0,
                ConstFlags1,
                0,
                null
            }
        };

        #endregion

        #region "Option String properties"

        #endregion

        #region "Option Int properties"

        /// <summary>
        /// Mirrors the skip_cmp value list in OptionDefinitions number for number, keeping the same
        /// order, with 14 before 13, and the outlying 256. Adding a value to only one of the two
        /// lets the property and the table disagree.
        /// </summary>
        public enum skip_cmpEnum
        {
            [Description("Sum of absolute differences, fast")]
            sad = 0,
            [Description("Sum of squared errors")]
            sse = 1,
            [Description("Sum of absolute Hadamard transformed differences")]
            satd = 2,
            [Description("Sum of absolute DCT transformed differences")]
            dct = 3,
            [Description("Sum of squared quantization errors, low quality")]
            psnr = 4,
            [Description("Number of bits needed for the block")]
            bit = 5,
            [Description("Rate distortion optimal, slow")]
            rd = 6,
            [Description("Zero")]
            zero = 7,
            [Description("Sum of absolute vertical differences")]
            vsad = 8,
            [Description("Sum of squared vertical differences")]
            vsse = 9,
            [Description("Noise preserving sum of squared differences")]
            nsse = 10,
            [Description("The dct264 value")]
            dct264 = 14,
            /// <summary>
            /// 13 is the default declared for skip_cmp both in the table and in the DefaultValue
            /// attribute on the property below.
            /// </summary>
            [Description("The dctmax value")]
            dctmax = 13,
            /// <summary>
            /// 256 sits well apart from the 0–15 run used by the other members, and the enum has no
            /// [Flags] attribute.
            /// </summary>
            [Description("The chroma value")]
            chroma = 256,
            [Description("Sum of absolute differences, median predicted")]
            msad = 15,
        }

        /// <summary>
        /// The default of 13 corresponds to dctmax. The table allows any int from int.MinValue to
        /// int.MaxValue here, which is wider than the set of named members.
        /// </summary>
        [Description("Frame skip compare function")]
        [DefaultValue(13)]
        public skip_cmpEnum? skip_cmp
        {
            // Casting int? to the nullable enum keeps null as null and does not check membership.
            // A stored 11 or 12, for example, which lies inside the table's range but matches no
            // member, comes back as an unnamed skip_cmpEnum value instead of failing.
            get { return (skip_cmpEnum?)Options.Int["skip_cmp"]; }
            // Null passes through the cast unchanged. Any enum value, named or not, is stored as
            // its underlying int.
            set { Options.Int["skip_cmp"] = (int?)value; }
        }

        /// <summary>
        /// Members 0–2 match both the motion_est value list and its declared range of 0 to 2, so
        /// every named member lies inside the allowed bounds.
        /// </summary>
        public enum motion_estEnum
        {
            [Description("The zero value")]
            zero = 0,
            [Description("The epzs value")]
            epzs = 1,
            [Description("The xone value")]
            xone = 2,
        }

        [Description("Motion estimation algorithm")]
        [DefaultValue(1)]
        public motion_estEnum? motion_est
        {
            // Uses the same unchecked cast as skip_cmp, so an int outside 0–2 held in the store
            // would still convert to a motion_estEnum value.
            get { return (motion_estEnum?)Options.Int["motion_est"]; }
            set { Options.Int["motion_est"] = (int?)value; }
        }
        #endregion

        #region "Option Boolean properties"

        #endregion

        #region "Option flags properties"

        /// <summary>
        /// Each member takes one bit, following the order of the mpv_flags FlagValueCollection. For
        /// example, skip_rd | naq is 1 + 16 = 17, and none (0) means no flag is set.
        /// </summary>
        [Flags]
        public enum mpv_flagsEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("RD optimal MB level residual skipping")]
            skip_rd = (1 << 0),
            [Description("Strictly enforce gop size")]
            strict_gop = (1 << 1),
            [Description("Use rate distortion optimization for qp selection")]
            qp_rd = (1 << 2),
            [Description("Use rate distortion optimization for CBP")]
            cbp_rd = (1 << 3),
            [Description("Normalize adaptive quantization")]
            naq = (1 << 4),
            [Description("Always try a mb with mv=<0,0>")]
            mv0 = (1 << 5),
        }

        /// <summary>
        /// DefaultValue(null) matches the null default that the table gives this option.
        /// </summary>
        [Description("Flags common for all mpegvideo-based encoders.")]
        [DefaultValue(null)]
        public mpv_flagsEnum? mpv_flags
        {
            // The value goes through FlagsConverter on every access: ParseAsFlags turns the stored
            // entry into mpv_flagsEnum on get, and ToFlagsString turns the enum back on set. The
            // member names are therefore spelled the same as the flag names in the table.
            get { return FlagsConverter.ParseAsFlags<mpv_flagsEnum>(Options.Flags["mpv_flags"]); }
            set { Options.Flags["mpv_flags"] = FlagsConverter.ToFlagsString<mpv_flagsEnum>(value); }
        }
        #endregion

        #region "Option Info properties"

        /// <summary>
        /// Passes straight through to the integer store. Negative values are inside the declared
        /// range, which starts at int.MinValue, and the description says a negative value also
        /// brings in the DC coefficient.
        /// </summary>
        [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? luma_elim_threshold
        {
            get { return Options.Int["luma_elim_threshold"]; }
            set { Options.Int["luma_elim_threshold"] = value; }
        }

        /// <summary>
        /// Same range and default as luma_elim_threshold but stored under its own key, so the two
        /// thresholds are set independently.
        /// </summary>
        [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
        [DefaultValue(0)]
        public int? chroma_elim_threshold
        {
            get { return Options.Int["chroma_elim_threshold"]; }
            set { Options.Int["chroma_elim_threshold"] = value; }
        }

        /// <summary>
        /// The table range runs from 0 to int.MaxValue, with a default of 0.
        /// </summary>
        [Description("The quantizer_noise_shaping")]
        [DefaultValue(0)]
        public int? quantizer_noise_shaping
        {
            get { return Options.Int["quantizer_noise_shaping"]; }
            set { Options.Int["quantizer_noise_shaping"] = value; }
        }

        /// <summary>
        /// The declared range starts at 0, so a negative rate falls outside the table bounds; 0 is
        /// the default.
        /// </summary>
        [Description("Simulate errors in the bitstream to test error concealment.")]
        [DefaultValue(0)]
        public int? error_rate
        {
            get { return Options.Int["error_rate"]; }
            set { Options.Int["error_rate"] = value; }
        }

        /// <summary>
        /// The table limits this float to 0.0 through 99.0, although the description names only 0
        /// and 1 as modes.
        /// </summary>
        [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
        [DefaultValue(0)]
        public float? qsquish
        {
            get { return Options.Float["qsquish"]; }
            set { Options.Float["qsquish"] = value; }
        }

        /// <summary>
        /// A float, while its companion rc_qmod_freq below is an int. Both default to 0 and accept
        /// their type's full range.
        /// </summary>
        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public float? rc_qmod_amp
        {
            get { return Options.Float["rc_qmod_amp"]; }
            set { Options.Float["rc_qmod_amp"] = value; }
        }

        [Description("Experimental quantizer modulation")]
        [DefaultValue(0)]
        public int? rc_qmod_freq
        {
            get { return Options.Int["rc_qmod_freq"]; }
            set { Options.Int["rc_qmod_freq"] = value; }
        }
        /// <summary>
        /// The only string option in this class. It has no DefaultValue attribute, and the table
        /// gives it a null default and no range, so the getter returns whatever text the store
        /// holds.
        /// </summary>
        [Description("Set rate control equation. When computing the expression, besides the standard functions " +
                "defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public string rc_eq
        {
            get { return Options.String["rc_eq"]; }
            set { Options.String["rc_eq"] = value; }
        }

        /// <summary>
        /// A float with a 0 default, accepting the full float range.
        /// </summary>
        [Description("Initial complexity for 1-pass encoding")]
        [DefaultValue(0)]
        public float? rc_init_cplx
        {
            get { return Options.Float["rc_init_cplx"]; }
            set { Options.Float["rc_init_cplx"] = value; }
        }

        /// <summary>
        /// Defaults to 1.0, unlike the other float options here, which default to 0.
        /// </summary>
        [Description("Currently useless")]
        [DefaultValue(1)]
        public float? rc_buf_aggressivity
        {
            get { return Options.Float["rc_buf_aggressivity"]; }
            set { Options.Float["rc_buf_aggressivity"] = value; }
        }

        /// <summary>
        /// A float with a 0 default and the full float range.
        /// </summary>
        [Description("Increase the quantizer for macroblocks close to borders")]
        [DefaultValue(0)]
        public float? border_mask
        {
            get { return Options.Float["border_mask"]; }
            set { Options.Float["border_mask"] = value; }
        }

        /// <summary>
        /// Defaults to 236, against 3658 for lmax. Both accept 0 to int.MaxValue, and neither
        /// setter compares the two, so an lmin above lmax can be stored.
        /// </summary>
        [Description("Minimum Lagrange factor (VBR)")]
        [DefaultValue(236)]
        public int? lmin
        {
            get { return Options.Int["lmin"]; }
            set { Options.Int["lmin"] = value; }
        }

        /// <summary>
        /// The default of 3658 sits above lmin's default of 236.
        /// </summary>
        [Description("Maximum Lagrange factor (VBR)")]
        [DefaultValue(3658)]
        public int? lmax
        {
            get { return Options.Int["lmax"]; }
            set { Options.Int["lmax"] = value; }
        }

        /// <summary>
        /// One of three frame skip settings, together with skip_factor and skip_exp. Each is stored
        /// under its own key, and all three default to 0.
        /// </summary>
        [Description("Frame skip threshold")]
        [DefaultValue(0)]
        public int? skip_threshold
        {
            get { return Options.Int["skip_threshold"]; }
            set { Options.Int["skip_threshold"] = value; }
        }

        [Description("Frame skip factor")]
        [DefaultValue(0)]
        public int? skip_factor
        {
            get { return Options.Int["skip_factor"]; }
            set { Options.Int["skip_factor"] = value; }
        }

        [Description("Frame skip exponent")]
        [DefaultValue(0)]
        public int? skip_exp
        {
            get { return Options.Int["skip_exp"]; }
            set { Options.Int["skip_exp"] = value; }
        }

        /// <summary>
        /// Defaults to 0 and accepts any int.
        /// </summary>
        [Description("Scene change threshold")]
        [DefaultValue(0)]
        public int? sc_threshold
        {
            get { return Options.Int["sc_threshold"]; }
            set { Options.Int["sc_threshold"] = value; }
        }

        /// <summary>
        /// Defaults to 0 and accepts any int.
        /// </summary>
        [Description("Noise reduction")]
        [DefaultValue(0)]
        public int? noise_reduction
        {
            get { return Options.Int["noise_reduction"]; }
            set { Options.Int["noise_reduction"] = value; }
        }

        /// <summary>
        /// Per its description the value counts bytes; it defaults to 0.
        /// </summary>
        [Description("RTP payload size in bytes")]
        [DefaultValue(0)]
        public int? ps
        {
            get { return Options.Int["ps"]; }
            set { Options.Int["ps"] = value; }
        }

        /// <summary>
        /// Fixed point with 256 standing for 1.0, so the default of 256 is a factor of 1.0, 128
        /// would be 0.5 and 512 would be 2.0.
        /// </summary>
        [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
        [DefaultValue(256)]
        public int? mepc
        {
            get { return Options.Int["mepc"]; }
            set { Options.Int["mepc"] = value; }
        }

        /// <summary>
        /// Defaults to 0 and accepts any int.
        /// </summary>
        [Description("Pre motion estimation")]
        [DefaultValue(0)]
        public int? mepre
        {
            get { return Options.Int["mepre"]; }
            set { Options.Int["mepre"] = value; }
        }

        /// <summary>
        /// The table gives a minimum of 0 and null for the maximum, the only numeric option here
        /// without an upper number; the default is 0.
        /// </summary>
        [Description("Penalty for intra blocks in block decision")]
        [DefaultValue(0)]
        public int? intra_penalty
        {
            get { return Options.Int["intra_penalty"]; }
            set { Options.Int["intra_penalty"] = value; }
        }

        #endregion
    }
}
