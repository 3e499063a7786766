/*
 * Describes the speedhq video encoder to the option layer: the constructor hands the base class a
 * key, a description, empty capability sets, no hardware devices, three pixel formats and one
 * shared table of option definitions. Each typed property below reads and writes the inherited
 * Options store under the same string key as its entry in that table, so a key must be spelled the
 * same in both places. Plain numbers go straight through the Int or Float store. Enum properties
 * are cast to and from int, and the flags property is converted to and from a text form.
 */
#pragma warning disable CS1591, CS0169, CA1707

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders;

[Serializable]
public sealed class speedhq : VideoEncoderBase
{
    /// <summary>
    /// Every option definition, flag value and enum value in this file uses this one combination,
    /// which marks each as an encoding-side video parameter.
    /// </summary>
    private const AvOptionFlags ConstFlags1 =  AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
    private const string ConstKey = "speedhq";
    private const string ConstDescription = "NewTek SpeedHQ";
    
    /// <summary>
    /// Neither general nor threading capabilities are declared, so the encoder reports none to the
    /// base class.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    
    /// <summary>
    /// Array.Empty returns one cached empty array, so the encoder lists no hardware device and
    /// allocates nothing per instance.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
    /// <summary>
    /// These three formats are the only pixel formats handed to the base constructor for this
    /// encoder.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = {PixelFormats.Yuv420P, PixelFormats.Yuva420P, PixelFormats.Nv12};



    /// <summary>
    /// All arguments are constants or statics, so every instance is built from identical metadata
    /// and shares the same OptionDefinitions collection object.
    /// </summary>
    public speedhq() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) 
    {
    }
    
    /// <summary>
    /// Static and created once per type, then shared by every instance through the constructor.
    /// Each entry gives the key, the description, the default, the flags and then the minimum and
    /// maximum. For example, lmin defaults to 236 within 0 to Int32.MaxValue. intra_penalty passes
    /// null where the others pass a maximum, and the two enum entries add a value list. skip_cmp
    /// lists its values out of numeric order (14 before 13, 256 before 15), so position in the list
    /// does not follow the number.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefFlags("mpv_flags", "Flags common for all mpegvideo-based encoders.", null, 
            ConstFlags1,
            new FlagValueCollection
            {
                {"skip_rd", "RD optimal MB level residual skipping" , ConstFlags1},
                {"strict_gop", "Strictly enforce gop size" , ConstFlags1},
                {"qp_rd", "Use rate distortion optimization for qp selection" , ConstFlags1},
                {"cbp_rd", "use rate distortion optimization for CBP" , ConstFlags1},
                {"naq", "normalize adaptive quantization" , ConstFlags1},
                {"mv0", "always try a mb with mv=<0,0>" , ConstFlags1}
            }),
        new OptionDefInt("luma_elim_threshold", "single coefficient elimination threshold for luminance (negative values also consider dc coefficient)", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
        new OptionDefInt("chroma_elim_threshold", "single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
        new OptionDefInt("quantizer_noise_shaping","", 0, ConstFlags1, 0, Int32.MaxValue),
        new OptionDefInt("error_rate","Simulate errors in the bitstream to test error concealment.", 0, ConstFlags1, 0, Int32.MaxValue),
        new OptionDefFloat("qsquish", "how to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)", 0, ConstFlags1, 0, 99),
        new OptionDefFloat("rc_qmod_amp", "experimental quantizer modulation", 0, ConstFlags1, Single.MinValue, Single.MaxValue),
        new OptionDefInt("rc_qmod_freq", "experimental quantizer modulation", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
        new OptionDefString("rc_eq", "Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.", null, ConstFlags1),
        new OptionDefFloat("rc_init_cplx", "initial complexity for 1-pass encoding", 0, ConstFlags1, Single.MinValue, Single.MaxValue),
        new OptionDefFloat("rc_buf_aggressivity", "currently useless", 1, ConstFlags1, Single.MinValue, Single.MaxValue),
        new OptionDefFloat("border_mask", "increase the quantizer for macroblocks close to borders", 0, ConstFlags1, Single.MinValue, Single.MaxValue),
        new OptionDefInt("lmin", "minimum Lagrange factor (VBR)", 236, ConstFlags1, 0, Int32.MaxValue),
        new OptionDefInt("lmax", "maximum Lagrange factor (VBR)", 3658, ConstFlags1, 0, Int32.MaxValue),
        new OptionDefInt("skip_threshold", "Frame skip threshold", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
        new OptionDefInt("skip_factor", "Frame skip factor", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
        new OptionDefInt("skip_exp", "Frame skip exponent", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
        new OptionDefEnum("skip_cmp", "Frame skip compare function", 13, ConstFlags1, Int32.MinValue, Int32.MaxValue, null,
            new EnumValueCollection
            {
                {0, "sad", "Sum of absolute differences, fast", ConstFlags1},
                {1, "sse", "Sum of squared errors", ConstFlags1},
                {2, "satd", "Sum of absolute Hadamard transformed differences", ConstFlags1},
                {3, "dct", "Sum of absolute DCT transformed differences", ConstFlags1},
                {4, "psnr", "Sum of squared quantization errors, low quality", ConstFlags1},
                {5, "bit", "Number of bits needed for the block", ConstFlags1},
                {6, "rd", "Rate distortion optimal, slow", ConstFlags1},
                {7, "zero", "Zero", ConstFlags1},
                {8, "vsad", "Sum of absolute vertical differences", ConstFlags1},
                {9, "vsse", "Sum of squared vertical differences", ConstFlags1},
                {10, "nsse", "Noise preserving sum of squared differences", ConstFlags1},
                {14, "dct264", null, ConstFlags1},
                {13, "dctmax", null, ConstFlags1},
                {256, "chroma", null, ConstFlags1},
                {15, "msad", "Sum of absolute differences, median predicted", ConstFlags1},
            }),
        new OptionDefInt("sc_threshold", "Scene change threshold", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
        new OptionDefInt("noise_reduction", "Noise reduction", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
        new OptionDefInt("ps", "RTP payload size in bytes", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
        new OptionDefEnum("motion_est", "motion estimation algorithm", 1, ConstFlags1, 0, 2, null,
            new EnumValueCollection
            {
                {0, "zero", null, ConstFlags1},
                {1, "epzs", null, ConstFlags1},
                {2, "xone", null, ConstFlags1},
            }),
        new OptionDefInt("mepc", "Motion estimation bitrate penalty compensation (1.0 = 256)", 256, ConstFlags1, Int32.MinValue, Int32.MaxValue),
        new OptionDefInt("mepre", "pre motion estimation", 0, ConstFlags1, Int32.MinValue, Int32.MaxValue),
        new OptionDefInt("intra_penalty", "Penalty for intra blocks in block decision", 0, ConstFlags1, 0, null)
    };

    #region Options

    
    /// <summary>
    /// The flag names in the definition are spelled the same as the members of mpv_flagsEnum, which
    /// carry the bits 1 to 32.
    /// </summary>
    [Description("Flags common for all mpegvideo-based encoders.")]
    [DefaultValue(null)]
    public mpv_flagsEnum? mpv_flags
    {
        // The stored value is text, so it is parsed back into the enum here. For example, skip_rd
        // together with naq is the enum value 1 + 16 = 17.
        get => Options.Flags["mpv_flags"].ParseAsFlags<mpv_flagsEnum>();
        // The enum is turned back into the text form before storing, so the store never holds the
        // raw number for this key.
        set => Options.Flags["mpv_flags"] = value.ToFlagsString();
    }
    
    /// <summary>
    /// The Description and DefaultValue attributes on each property repeat the definition's text,
    /// starting with a capital letter, and its default. A default changed in the table must be
    /// changed here as well.
    /// </summary>
    [Description("Single coefficient elimination threshold for luminance (negative values also consider dc coefficient)")]
    [DefaultValue(0)]
    public Int32? luma_elim_threshold
    {
        get => Options.Int["luma_elim_threshold"];
        set => Options.Int["luma_elim_threshold"] = value;
    }
    
    [Description("Single coefficient elimination threshold for chrominance (negative values also consider dc coefficient)")]
    [DefaultValue(0)]
    public Int32? chroma_elim_threshold
    {
        get => Options.Int["chroma_elim_threshold"];
        set => Options.Int["chroma_elim_threshold"] = value;
    }
    
    /// <summary>
    /// The definition for this key has an empty description, so the attribute carries only a
    /// placeholder text.
    /// </summary>
    [Description("The quantizer_noise_shaping")]
    [DefaultValue(0)]
    public Int32? quantizer_noise_shaping
    {
        get => Options.Int["quantizer_noise_shaping"];
        set => Options.Int["quantizer_noise_shaping"] = value;
    }
    
    /// <summary>
    /// Unlike most integer options here, this one has a lower bound of 0 in the table.
    /// </summary>
    [Description("Simulate errors in the bitstream to test error concealment.")]
    [DefaultValue(0)]
    public Int32? error_rate
    {
        get => Options.Int["error_rate"];
        set => Options.Int["error_rate"] = value;
    }
    
    /// <summary>
    /// The table bounds this float to 0 through 99, and its description gives 0 and 1 meanings.
    /// </summary>
    [Description("How to keep quantizer between qmin and qmax (0 = clip, 1 = use differentiable function)")]
    [DefaultValue(0)]
    public Single? qsquish
    {
        get => Options.Float["qsquish"];
        set => Options.Float["qsquish"] = value;
    }
    
    [Description("Experimental quantizer modulation")]
    [DefaultValue(0)]
    public Single? rc_qmod_amp
    {
        get => Options.Float["rc_qmod_amp"];
        set => Options.Float["rc_qmod_amp"] = value;
    }
    
    [Description("Experimental quantizer modulation")]
    [DefaultValue(0)]
    public Int32? rc_qmod_freq
    {
        get => Options.Int["rc_qmod_freq"];
        set => Options.Int["rc_qmod_freq"] = value;
    }
    
    /// <summary>
    /// No DefaultValue attribute is given because the table default for this string option is null.
    /// </summary>
    [Description("Set rate control equation. When computing the expression, besides the standard functions defined in the section 'Expression Evaluation', the following functions are available: bits2qp(bits), qp2bits(qp). Also the following constants are available: iTex pTex tex mv fCode iCount mcVar var isI isP isB avgQP qComp avgIITex avgPITex avgPPTex avgBPTex avgTex.")]
    public String rc_eq
    {
        get => Options.String["rc_eq"];
        set => Options.String["rc_eq"] = value;
    }
    
    [Description("Initial complexity for 1-pass encoding")]
    [DefaultValue(0)]
    public Single? rc_init_cplx
    {
        get => Options.Float["rc_init_cplx"];
        set => Options.Float["rc_init_cplx"] = value;
    }
    
    /// <summary>
    /// The default of 1 matches the table, the only float option here whose default is not 0.
    /// </summary>
    [Description("Currently useless")]
    [DefaultValue(1)]
    public Single? rc_buf_aggressivity
    {
        get => Options.Float["rc_buf_aggressivity"];
        set => Options.Float["rc_buf_aggressivity"] = value;
    }
    
    [Description("Increase the quantizer for macroblocks close to borders")]
    [DefaultValue(0)]
    public Single? border_mask
    {
        get => Options.Float["border_mask"];
        set => Options.Float["border_mask"] = value;
    }
    
    /// <summary>
    /// Defaults 236 and 3658 here and below must stay equal to the lmin and lmax entries in the
    /// table.
    /// </summary>
    [Description("Minimum Lagrange factor (VBR)")]
    [DefaultValue(236)]
    public Int32? lmin
    {
        get => Options.Int["lmin"];
        set => Options.Int["lmin"] = value;
    }
    
    [Description("Maximum Lagrange factor (VBR)")]
    [DefaultValue(3658)]
    public Int32? lmax
    {
        get => Options.Int["lmax"];
        set => Options.Int["lmax"] = value;
    }
    
    [Description("Frame skip threshold")]
    [DefaultValue(0)]
    public Int32? skip_threshold
    {
        get => Options.Int["skip_threshold"];
        set => Options.Int["skip_threshold"] = value;
    }
    
    [Description("Frame skip factor")]
    [DefaultValue(0)]
    public Int32? skip_factor
    {
        get => Options.Int["skip_factor"];
        set => Options.Int["skip_factor"] = value;
    }
    
    [Description("Frame skip exponent")]
    [DefaultValue(0)]
    public Int32? skip_exp
    {
        get => Options.Int["skip_exp"];
        set => Options.Int["skip_exp"] = value;
    }
    
    /// <summary>
    /// The default 13 is the number of skip_cmpEnum.dctmax, not of the thirteenth member listed.
    /// </summary>
    [Description("Frame skip compare function")]
    [DefaultValue(13)]
    public skip_cmpEnum? skip_cmp
    {
        // A cast from int? to an enum? keeps null as null and passes any other number through,
        // even one such as 11 that no member declares.
        get => (skip_cmpEnum?) Options.Int["skip_cmp"];
        // Casting back stores the member's number, for example dctmax as 13 or chroma as 256.
        set => Options.Int["skip_cmp"] = (Int32?) value;
    }
    
    [Description("Scene change threshold")]
    [DefaultValue(0)]
    public Int32? sc_threshold
    {
        get => Options.Int["sc_threshold"];
        set => Options.Int["sc_threshold"] = value;
    }
    
    [Description("Noise reduction")]
    [DefaultValue(0)]
    public Int32? noise_reduction
    {
        get => Options.Int["noise_reduction"];
        set => Options.Int["noise_reduction"] = value;
    }
    
    [Description("RTP payload size in bytes")]
    [DefaultValue(0)]
    public Int32? ps
    {
        // The table allows the full Int32 range for this option, negatives included.
        get => Options.Int["ps"];
        set => Options.Int["ps"] = value;
    }
    
    /// <summary>
    /// The default 1 is epzs, and the table bounds 0 to 2 cover exactly the three members of
    /// motion_estEnum.
    /// </summary>
    [Description("Motion estimation algorithm")]
    [DefaultValue(1)]
    public motion_estEnum? motion_est
    {
        // The same nullable cast as skip_cmp applies: a stored 0 becomes zero and null stays null.
        get => (motion_estEnum?) Options.Int["motion_est"];
        set => Options.Int["motion_est"] = (Int32?) value;
    }
    
    /// <summary>
    /// By the description's scale 256 stands for 1.0, so the default 256 is 1.0 and 128 would be
    /// 0.5.
    /// </summary>
    [Description("Motion estimation bitrate penalty compensation (1.0 = 256)")]
    [DefaultValue(256)]
    public Int32? mepc
    {
        get => Options.Int["mepc"];
        set => Options.Int["mepc"] = value;
    }
    
    [Description("Pre motion estimation")]
    [DefaultValue(0)]
    public Int32? mepre
    {
        get => Options.Int["mepre"];
        set => Options.Int["mepre"] = value;
    }
    
    /// <summary>
    /// The table gives this option a minimum of 0 and passes null in place of a maximum.
    /// </summary>
    [Description("Penalty for intra blocks in block decision")]
    [DefaultValue(0)]
    public Int32? intra_penalty
    {
        get => Options.Int["intra_penalty"];
        set => Options.Int["intra_penalty"] = value;
    }
    
    /// <summary>
    /// Each member is a distinct power of two, so members can be ORed together. none, at 0, is the
    /// value with no bit set.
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
        mv0 = 32
    }
    /// <summary>
    /// Members follow the table's numbers, not declaration order: 11 and 12 are absent, dctmax (13)
    /// is declared after dct264 (14), and chroma at 256 lies well above the rest.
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
        [Description("The dctmax value")]
        dctmax = 13,
        [Description("The chroma value")]
        chroma = 256,
        [Description("Sum of absolute differences, median predicted")]
        msad = 15
    }
    /// <summary>
    /// The numbers 0 to 2 must stay in step with the motion_est definition's value list and its 0
    /// to 2 bounds.
    /// </summary>
    public enum motion_estEnum
    {
        [Description("The zero value")]
        zero = 0,
        [Description("The epzs value")]
        epzs = 1,
        [Description("The xone value")]
        xone = 2
    }
    #endregion
}
