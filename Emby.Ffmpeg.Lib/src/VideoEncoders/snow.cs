/*
 * Describes the Snow video encoder to the base type, with four accepted pixel formats and eight
 * option definitions. The constructor passes the static metadata and the shared definition
 * collection to the base class. Typed properties then expose each option by its name over the base
 * option store. Two of those options, motion_est and pred, are integers presented through the
 * nested enums, converted by numeric value in both directions.
 */
#pragma warning disable 1591

using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class snow : VideoEncoderBase
    {
        /// <summary>
        /// Every Snow option uses this pair of flags, marking it as an encoding-time video
        /// parameter.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        const String ConstKey = "snow";
        const String ConstDescription = "Snow";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[] { };
        /// <summary>
        /// Only planar YUV 4:2:0, 4:1:0 and 4:4:4 plus single-channel gray are declared.
        /// </summary>
        static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.yuv420p, Endian.Unspecified),
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.yuv410p, Endian.Unspecified),
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.yuv444p, Endian.Unspecified),
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.gray, Endian.Unspecified),
        };
        
        public snow() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// motion_est defaults to 1 (epzs) with range 0..3, and pred defaults to 0 (dwt97) with
        /// range 0..1. Both ranges match the codes in their enum value lists. The two booleans
        /// default to false. intra_penalty and iterative_dia_size are bounded below by 0, while
        /// sc_threshold accepts the whole Int32 range, negatives included. rc_eq is free text with
        /// a null default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection()
            {
                new OptionDefEnum("motion_est", "motion estimation algorithm", 1, ConstFlags1, 0, 3,
                        null,
                        new EnumValueCollection()
                        {
                            { 0, "zero", null, ConstFlags1 },
                            { 1, "epzs", null, ConstFlags1 },
                            { 2, "xone", null, ConstFlags1 },
                            { 3, "iter", null, ConstFlags1 },
                        }),
                new OptionDefBool("memc_only", "Only do ME/MC (I frames -> ref, P frame -> ME+MC).", false, "False", ConstFlags1),
                new OptionDefBool("no_bitstream", "Skip final bitstream writeout.", false, "False", ConstFlags1),
                new OptionDefInt("intra_penalty", "Penalty for intra blocks in block decission", 0, ConstFlags1, 0, Int32.MaxValue),
                new OptionDefInt("iterative_dia_size", "Dia size for the iterative ME", 0, ConstFlags1, 0, Int32.MaxValue),
                new OptionDefInt("sc_threshold", "Scene change threshold", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
                new OptionDefEnum("pred", "Spatial decomposition type", 0, ConstFlags1, 0, 1,
                        null,
                        new EnumValueCollection()
                        {
                            { 0, "dwt97", null, ConstFlags1 },
                            { 1, "dwt53", null, ConstFlags1 },
                        }),
                new OptionDefString("rc_eq", "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null, ConstFlags1),
            };

        /// <summary>motion_est</summary>
        public enum motion_estEnum
        {
            /// <summary>
            /// These numbers must stay equal to the codes in the motion_est definition, because the
            /// property converts by number and not by name.
            /// </summary>
            [System.ComponentModel.Description("The zero value")]
            zero = 0,
            [System.ComponentModel.Description("The epzs value")]
            epzs = 1,
            [System.ComponentModel.Description("The xone value")]
            xone = 2,
            [System.ComponentModel.Description("The iter value")]
            iter = 3,
        }

        /// <summary>Motion estimation algorithm</summary>
        [System.ComponentModel.Description("Motion estimation algorithm")]
        [System.ComponentModel.DefaultValue(1)]
        public motion_estEnum? motion_est
        {
            // The cast from Int32? is unchecked. Null stays null, and a stored value outside 0..3,
            // such as 7, becomes an unnamed motion_estEnum value rather than an error.
            get { return (motion_estEnum?)base.Options.Int["motion_est"]; }
            // Stores the enum's numeric value, so iter is written as 3. Null converts to a null
            // Int32? and is passed through.
            set { base.Options.Int["motion_est"] = (Int32?)value; }
        }

        /// <summary>Only do ME/MC (I frames -> ref, P frame -> ME+MC).</summary>
        [System.ComponentModel.Description("Only do ME/MC (I frames -> ref, P frame -> ME+MC).")]
        [System.ComponentModel.DefaultValue(false)]
        public Boolean? memc_only
        {
            // Boolean options live in the base class's separate Bool store, keyed by the
            // definition name "memc_only".
            get { return base.Options.Bool["memc_only"]; }
            set { base.Options.Bool["memc_only"] = value; }
        }

        /// <summary>Skip final bitstream writeout.</summary>
        [System.ComponentModel.Description("Skip final bitstream writeout.")]
        [System.ComponentModel.DefaultValue(false)]
        public Boolean? no_bitstream
        {
            // The key must match the definition name "no_bitstream" exactly.
            get { return base.Options.Bool["no_bitstream"]; }
            set { base.Options.Bool["no_bitstream"] = value; }
        }

        /// <summary>Penalty for intra blocks in block decission</summary>
        [System.ComponentModel.Description("Penalty for intra blocks in block decission")]
        [System.ComponentModel.DefaultValue(0)]
        public Int32? intra_penalty
        {
            // The definition bounds this value to 0 and above, but nothing in this setter checks
            // it.
            get { return base.Options.Int["intra_penalty"]; }
            set { base.Options.Int["intra_penalty"] = value; }
        }

        /// <summary>Dia size for the iterative ME</summary>
        [System.ComponentModel.Description("Dia size for the iterative ME")]
        [System.ComponentModel.DefaultValue(0)]
        public Int32? iterative_dia_size
        {
            // Like intra_penalty, this value is defined with a lower bound of 0 and a default of
            // 0.
            get { return base.Options.Int["iterative_dia_size"]; }
            set { base.Options.Int["iterative_dia_size"] = value; }
        }

        /// <summary>Scene change threshold</summary>
        [System.ComponentModel.Description("Scene change threshold")]
        [System.ComponentModel.DefaultValue(0)]
        public Int32? sc_threshold
        {
            // Unlike the other integer options, this one allows negative values.
            get { return base.Options.Int["sc_threshold"]; }
            set { base.Options.Int["sc_threshold"] = value; }
        }

        /// <summary>Spatial decomposition type</summary>
        public enum predEnum
        {
            /// <summary>
            /// dwt97 = 0 is the default named in the pred definition.
            /// </summary>
            [System.ComponentModel.Description("The dwt97 value")]
            dwt97 = 0,
            /// <summary>
            /// This value must stay 1 to line up with the "dwt53" code in the definition.
            /// </summary>
            [System.ComponentModel.Description("The dwt53 value")]
            dwt53 = 1,
        }

        /// <summary>Spatial decomposition type</summary>
        [System.ComponentModel.Description("Spatial decomposition type")]
        [System.ComponentModel.DefaultValue(0)]
        public predEnum? pred
        {
            // The cast is the same unchecked conversion as motion_est, so any value other than 0
            // or 1 gives an unnamed predEnum.
            get { return (predEnum?)base.Options.Int["pred"]; }
            set { base.Options.Int["pred"] = (Int32?)value; }
        }

        /// <summary>Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.</summary>
        [System.ComponentModel.Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
        public String rc_eq
        {
            // The expression text goes into the base String store as given, with no parsing or
            // range check at this point.
            get { return base.Options.String["rc_eq"]; }
            set { base.Options.String["rc_eq"] = value; }
        }
    }
}
