/*
 * Declares the named value sets that OptionsVideoOutput's video output options take, each member
 * carrying a DescriptionAttribute text that reflection can read. Several enums give one number two
 * names, so parsing either spelling yields the same value. The six comparison enums share one
 * layout, and four enums are marked Flags so their members combine bitwise.
 */
using Emby.Ffmpeg.Model.Options;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Options;

public sealed partial class OptionsVideoOutput : OptionsOutputStream
{
    /// <summary>
    /// Values run from unknown = 0 to bottom = 6 in declaration order.
    /// </summary>
    public enum chroma_sample_locationEnum
    {
        [Description("Unspecified")] unknown,
        [Description("Left")] left,
        [Description("Center")] center,
        [Description("Top-left")] topleft,
        [Description("Top")] top,
        [Description("Bottom-left")] bottomleft,
        [Description("Bottom")] bottom,
        /// <summary>
        /// unspecified is an alias of unknown, so both names parse to 0, and formatting 0 back to
        /// text may produce either name.
        /// </summary>
        [Description("Unspecified")] unspecified = unknown,
    }

    /// <summary>
    /// Members without an explicit value count up from sad = 0 to dctmax = 13, leaving 14 without a
    /// name.
    /// </summary>
    public enum cmpEnum
    {
        [Description("Sum of absolute differences, fast")]
        sad,
        [Description("Sum of squared errors")] sse,

        [Description("Sum of absolute Hadamard transformed differences")]
        satd,

        [Description("Sum of absolute DCT transformed differences")]
        dct,

        [Description("Sum of squared quantization errors (avoid, low quality)")]
        psnr,
        [Description("Number of bits needed for the block")] bit,
        [Description("Rate distortion optimal, slow")] rd,
        [Description("0")] zero,
        [Description("Sum of absolute vertical differences")] vsad,
        [Description("Sum of squared vertical differences")] vsse,
        [Description("Noise preserving sum of squared differences")] nsse,
        [Description("5/3 wavelet, only used in snow")] w53,
        [Description("9/7 wavelet, only used in snow")] w97,
        [Description("The dctmax value")] dctmax,
        /// <summary>
        /// chroma = 256 lies outside the 0 to 15 run of the other members; because this enum is not
        /// marked Flags, a value such as 257 formats as a bare number rather than as names.
        /// </summary>
        [Description("The chroma value")] chroma = 256,

        /// <summary>
        /// msad needs its explicit 15, because a member after chroma would otherwise get 257.
        /// </summary>
        [Description("Sum of absolute differences, median predicted")]
        msad = 15
    }

    /// <summary>
    /// The values 0 to 3 are implicit and follow declaration order, so reordering members changes
    /// the number each name stands for.
    /// </summary>
    public enum coderEnum
    {
        [Description("Variable length coder / Huffman coder")]
        vlc,
        [Description("Arithmetic coder")] ac,
        [Description("Raw (no encoding)")] raw,
        [Description("Run-length coder")] rle,
    }

    /// <summary>
    /// Numbering starts at bt709 = 1 with unknown = 2 and then resumes at 4, so 0 and 3 have no
    /// name; each later implicit member continues from the one before it, e.g. bt470bg 5 through
    /// bt2020 9.
    /// </summary>
    public enum color_primariesEnum
    {
        [Description("BT.709")] bt709 = 1,
        [Description("Unspecified")] unknown,
        [Description("BT.470 M")] bt470m = 4,
        [Description("BT.470 BG")] bt470bg,
        [Description("SMPTE 170 M")] smpte170m,
        [Description("SMPTE 240 M")] smpte240m,
        [Description("Film")] film,
        [Description("BT.2020")] bt2020,

        [Description("SMPTE 428-1")]
        smpte428,

        /// <summary>
        /// smpte428_1 shares 10 with smpte428; smpte431 then follows the alias and gets 11, and
        /// smpte432 gets 12.
        /// </summary>
        [Description("SMPTE 428-1")]
        smpte428_1 = smpte428,

        [Description("SMPTE 431-2")]
        smpte431,

        [Description("SMPTE 422-1")]
        smpte432,

        /// <summary>
        /// jedec_p22 is pinned to 22, which leaves 13 to 21 unnamed.
        /// </summary>
        [Description("JEDEC P22")]
        jedec_p22 = 22,
        [Description("Unspecified")] unspecified = unknown,
    }

    /// <summary>
    /// tv = 1 and pc = 2 each have a second name (mpeg and jpeg), and unspecified repeats unknown's
    /// 0, so six names cover three numbers.
    /// </summary>
    public enum color_rangeEnum
    {
        [Description("Unspecified")] unknown,
        [Description("MPEG (219*2^(n-8))")] tv,
        [Description("JPEG (2^n-1)")] pc,
        [Description("Unspecified")] unspecified = unknown,
        [Description("MPEG (219*2^(n-8))")] mpeg = tv,
        [Description("JPEG (2^n-1)")] jpeg = pc,
    }

    /// <summary>
    /// Opens like color_primariesEnum (bt709 = 1, unknown = 2, a gap at 3), then takes implicit
    /// values from gamma22 = 4 up to arib_std_b67 = 18.
    /// </summary>
    public enum color_trcEnum
    {
        [Description("BT.709")] bt709 = 1,
        [Description("Unspecified")] unknown,
        [Description("BT.470 M")] gamma22 = 4,
        [Description("BT.470 BG")] gamma28,
        [Description("SMPTE 170 M")] smpte170m,
        [Description("SMPTE 240 M")] smpte240m,
        [Description("Linear")] linear,
        [Description("Log")] log100,
        [Description("Log square root")] log316,
        [Description("IEC 61966-2-4")] iec61966_2_4,
        [Description("BT.1361")] bt1361e,
        [Description("IEC 61966-2-1")] iec61966_2_1,
        [Description("BT.2020 - 10 bit")] bt2020_10,
        [Description("BT.2020 - 12 bit")] bt2020_12,
        [Description("SMPTE 2084")] smpte2084,

        [Description("SMPTE 428-1")]
        smpte428,

        [Description("ARIB STD-B67")] arib_std_b67,
        [Description("Unspecified")] unspecified = unknown,
        /// <summary>
        /// These aliases come after arib_std_b67, but each takes its target's value, e.g. log =
        /// log100 = 9 and bt2020_12bit = bt2020_12 = 15, so they add no new numbers.
        /// </summary>
        [Description("Log")] log = log100,
        [Description("Log square root")] log_sqrt = log316,
        [Description("BT.1361")] bt1361 = bt1361e,
        [Description("BT.2020 - 10 bit")] bt2020_10bit = bt2020_10,
        [Description("BT.2020 - 12 bit")] bt2020_12bit = bt2020_12,

        [Description("SMPTE 428-1")]
        smpte428_1 = smpte428,
    }

    /// <summary>
    /// rgb takes 0 implicitly and bt709 is pinned to 1; unknown follows as 2, and fcc restarts at
    /// 4, so 3 is unnamed and the run ends at smpte2085 = 11.
    /// </summary>
    public enum colorspaceEnum
    {
        [Description("RGB")] rgb,
        [Description("BT.709")] bt709 = 1,
        [Description("Unspecified")] unknown,
        [Description("FCC")] fcc = 4,
        [Description("BT.470 BG")] bt470bg,
        [Description("SMPTE 170 M")] smpte170m,
        [Description("SMPTE 240 M")] smpte240m,
        [Description("YCGCO")] ycgco,
        [Description("BT.2020 NCL")] bt2020nc,
        [Description("BT.2020 CL")] bt2020c,

        [Description("SMPTE 2085")]
        smpte2085,
        [Description("Unspecified")] unspecified = unknown,
        /// <summary>
        /// ycocg is another spelling of ycgco (8), and both names parse to the same value; the two
        /// BT.2020 aliases work the same way with 9 and 10.
        /// </summary>
        [Description("YCGCO")] ycocg = ycgco,
        [Description("BT.2020 NCL")] bt2020_ncl = bt2020nc,
        [Description("BT.2020 CL")] bt2020_cl = bt2020c,
    }

    /// <summary>
    /// auto through mmx are 0 to 3; altivec is pinned to 5, which leaves 4 unnamed, and faan
    /// follows as 6.
    /// </summary>
    public enum dctEnum
    {
        [Description("Autoselect a good one")]
        auto,
        [Description("Fast integer")] fastint,
        /// <summary>
        /// The @ prefix lets the C# keyword int serve as a member name; the member's name is still
        /// int when formatted or parsed.
        /// </summary>
        [Description("Accurate integer")] @int,
        [Description("The mmx value")] mmx,
        [Description("The altivec value")] altivec = 5,
        [Description("Floating point AAN DCT")]
        faan,
    }

    /// <summary>
    /// A Flags enum whose only bit is rc = 1; none = 0 stands for no bit set.
    /// </summary>
    [Flags]
    public enum debugEnum
    {
        [Description("No flag is set")] none = 0,
        [Description("Rate control")] rc = 1 << 0,
    }

    /// <summary>
    /// Starts at progressive = 1, so default(field_orderEnum), which is 0, matches no named member.
    /// </summary>
    public enum field_orderEnum
    {
        [Description("The progressive value")]
        progressive = 1,
        [Description("The tt value")] tt,
        [Description("The bb value")] bb,
        [Description("The tb value")] tb,
        [Description("The bt value")] bt,
    }

    /// <summary>
    /// Single-bit values that can be OR-ed together: fast | local_header is 5, and because of Flags
    /// such a value formats as a comma-separated list of names.
    /// </summary>
    [Flags]
    public enum flags2Enum
    {
        [Description("No flag is set")] none = 0,
        [Description("Allow non-spec-compliant speedup tricks")] fast = 1 << 0,
        [Description("Skip bitstream encoding")] noout = 1 << 1,
        [Description("Place global headers at every keyframe instead of in extradata")]
        local_header = 1 << 2,
    }

    /// <summary>
    /// Twelve single bits, from mv4 = 1 up to cgop = 2048; combining global_header (128) and
    /// bitexact (256) gives 384.
    /// </summary>
    [Flags]
    public enum flagsEnum
    {
        [Description("No flag is set")] none = 0,
        [Description("Use four motion vectors per macroblock (MPEG-4)")]
        mv4 = 1 << 0,
        [Description("Use 1/4-pel motion compensation")] qpel = 1 << 1,
        [Description("Use loop filter")] loop = 1 << 2,
        [Description("Only decode/encode grayscale")] gray = 1 << 3,
        [Description("Error[?] variables will be set during encoding")]
        psnr = 1 << 4,
        [Description("Use interlaced DCT")] ildct = 1 << 5,
        [Description("Force low delay")] low_delay = 1 << 6,
        [Description("Place global headers in extradata instead of every keyframe")]
        global_header = 1 << 7,
        [Description("Use only bitexact functions (except (I)DCT)")]
        bitexact = 1 << 8,
        [Description("H.263 advanced intra coding / MPEG-4 AC prediction")]
        aic = 1 << 9,
        [Description("Interlaced motion estimation")] ilme = 1 << 10,
        [Description("Closed GOP")] cgop = 1 << 11,
    }

    /// <summary>
    /// Values are explicit and not in numeric order; each implicit member continues from the one
    /// before it, so simplemmx is 3, altivec is 8 and simplearmv6 is 17.
    /// </summary>
    public enum idctEnum
    {
        [Description("The auto value")] auto,
        [Description("The int value")] @int,
        [Description("The simple value")] simple,
        [Description("The simplemmx value")]
        simplemmx,
        [Description("The arm value")] arm = 7,
        [Description("The altivec value")] altivec,
        [Description("The simplearm value")]
        simplearm = 10,
        [Description("The simplearmv5te value")]
        simplearmv5te = 16,
        [Description("The simplearmv6 value")]
        simplearmv6,
        [Description("The simpleneon value")]
        simpleneon = 22,
        [Description("The xvid value")] xvid = 14,
        /// <summary>
        /// xvidmmx reuses 14, so once a value is stored as a number it cannot be told apart from
        /// xvid.
        /// </summary>
        [Description("Deprecated, for compatibility only")]
        xvidmmx = 14,
        [Description("Floating point AAN IDCT")]
        faani = 20,
        [Description("The simpleauto value")]
        simpleauto = 128,
    }

    /// <summary>
    /// ildctcmpEnum, mbcmpEnum, precmpEnum, skipcmpEnum and subcmpEnum repeat cmpEnum's names and
    /// numbers exactly, so a value cast through int between any two of them keeps its meaning; a
    /// change to one must be made to all six to keep that true.
    /// </summary>
    public enum ildctcmpEnum
    {
        [Description("Sum of absolute differences, fast")]
        sad,
        [Description("Sum of squared errors")] sse,

        [Description("Sum of absolute Hadamard transformed differences")]
        satd,

        [Description("Sum of absolute DCT transformed differences")]
        dct,

        [Description("Sum of squared quantization errors (avoid, low quality)")]
        psnr,
        [Description("Number of bits needed for the block")] bit,
        [Description("Rate distortion optimal, slow")] rd,
        [Description("0")] zero,
        [Description("Sum of absolute vertical differences")] vsad,
        [Description("Sum of squared vertical differences")] vsse,
        [Description("Noise preserving sum of squared differences")] nsse,
        [Description("5/3 wavelet, only used in snow")] w53,
        [Description("9/7 wavelet, only used in snow")] w97,
        [Description("The dctmax value")] dctmax,
        [Description("The chroma value")] chroma = 256,

        /// <summary>
        /// As in cmpEnum, the explicit 15 keeps msad from becoming 257 after chroma.
        /// </summary>
        [Description("Sum of absolute differences, median predicted")]
        msad = 15
    }

    /// <summary>
    /// Same layout as cmpEnum: sad = 0 to dctmax = 13, chroma = 256, msad = 15.
    /// </summary>
    public enum mbcmpEnum
    {
        [Description("Sum of absolute differences, fast")]
        sad,
        [Description("Sum of squared errors")] sse,

        [Description("Sum of absolute Hadamard transformed differences")]
        satd,

        [Description("Sum of absolute DCT transformed differences")]
        dct,

        [Description("Sum of squared quantization errors (avoid, low quality)")]
        psnr,
        [Description("Number of bits needed for the block")] bit,
        [Description("Rate distortion optimal, slow")] rd,
        [Description("0")] zero,
        [Description("Sum of absolute vertical differences")] vsad,
        [Description("Sum of squared vertical differences")] vsse,
        [Description("Noise preserving sum of squared differences")] nsse,
        [Description("5/3 wavelet, only used in snow")] w53,
        [Description("9/7 wavelet, only used in snow")] w97,
        [Description("The dctmax value")] dctmax,
        [Description("The chroma value")] chroma = 256,

        [Description("Sum of absolute differences, median predicted")]
        msad = 15
    }

    /// <summary>
    /// simple = 0, bits = 1 and rd = 2 come from declaration order.
    /// </summary>
    public enum mbdEnum
    {
        [Description("Use mbcmp")] simple,
        [Description("Use fewest bits")] bits,
        [Description("Use best rate distortion")]
        rd
    }

    /// <summary>
    /// Same layout as cmpEnum, so precmpEnum.rd and cmpEnum.rd are both 6.
    /// </summary>
    public enum precmpEnum
    {
        [Description("Sum of absolute differences, fast")]
        sad,
        [Description("Sum of squared errors")] sse,

        [Description("Sum of absolute Hadamard transformed differences")]
        satd,

        [Description("Sum of absolute DCT transformed differences")]
        dct,

        [Description("Sum of squared quantization errors (avoid, low quality)")]
        psnr,
        [Description("Number of bits needed for the block")] bit,
        [Description("Rate distortion optimal, slow")] rd,
        [Description("0")] zero,
        [Description("Sum of absolute vertical differences")] vsad,
        [Description("Sum of squared vertical differences")] vsse,
        [Description("Noise preserving sum of squared differences")] nsse,
        [Description("5/3 wavelet, only used in snow")] w53,
        [Description("9/7 wavelet, only used in snow")] w97,
        [Description("The dctmax value")] dctmax,
        [Description("The chroma value")] chroma = 256,

        [Description("Sum of absolute differences, median predicted")]
        msad = 15
    }

    /// <summary>
    /// left = 0, plane = 1 and median = 2 come from declaration order, so inserting a member shifts
    /// the later numbers.
    /// </summary>
    public enum predEnum
    {
        [Description("The left value")] left,
        [Description("The plane value")] plane,
        [Description("The median value")] median,
    }

    /// <summary>
    /// Same layout as cmpEnum; 14 is again unnamed.
    /// </summary>
    public enum skipcmpEnum
    {
        [Description("Sum of absolute differences, fast")]
        sad,
        [Description("Sum of squared errors")] sse,

        [Description("Sum of absolute Hadamard transformed differences")]
        satd,

        [Description("Sum of absolute DCT transformed differences")]
        dct,

        [Description("Sum of squared quantization errors (avoid, low quality)")]
        psnr,
        [Description("Number of bits needed for the block")] bit,
        [Description("Rate distortion optimal, slow")] rd,
        [Description("0")] zero,
        [Description("Sum of absolute vertical differences")] vsad,
        [Description("Sum of squared vertical differences")] vsse,
        [Description("Noise preserving sum of squared differences")] nsse,
        [Description("5/3 wavelet, only used in snow")] w53,
        [Description("9/7 wavelet, only used in snow")] w97,
        [Description("The dctmax value")] dctmax,
        [Description("The chroma value")] chroma = 256,

        [Description("Sum of absolute differences, median predicted")]
        msad = 15
    }

    /// <summary>
    /// Every value is explicit, running from very = 2 down to experimental = -2, so declaration
    /// order does not matter and default(strictEnum) is normal = 0.
    /// </summary>
    public enum strictEnum
    {
        [Description("Strictly conform to a older more strict version of the spec or reference software")]
        very = 2,
        [Description("Strictly conform to all the things in the spec no matter what the consequences")]
        strict = 1,
        [Description("The normal value")] normal = 0,
        [Description("Allow unofficial extensions")]
        unofficial = -1,
        [Description("Allow non-standardized experimental things")]
        experimental = -2,
    }

    /// <summary>
    /// Same layout as cmpEnum, so a subcmpEnum value cast to int matches the cmpEnum member of the
    /// same name.
    /// </summary>
    public enum subcmpEnum
    {
        [Description("Sum of absolute differences, fast")]
        sad,
        [Description("Sum of squared errors")] sse,

        [Description("Sum of absolute Hadamard transformed differences")]
        satd,

        [Description("Sum of absolute DCT transformed differences")]
        dct,

        [Description("Sum of squared quantization errors (avoid, low quality)")]
        psnr,
        [Description("Number of bits needed for the block")] bit,
        [Description("Rate distortion optimal, slow")] rd,
        [Description("0")] zero,
        [Description("Sum of absolute vertical differences")] vsad,
        [Description("Sum of squared vertical differences")] vsse,
        [Description("Noise preserving sum of squared differences")] nsse,
        [Description("5/3 wavelet, only used in snow")] w53,
        [Description("9/7 wavelet, only used in snow")] w97,
        [Description("The dctmax value")] dctmax,
        [Description("The chroma value")] chroma = 256,

        [Description("Sum of absolute differences, median predicted")]
        msad = 15
    }

    /// <summary>
    /// slice = 1 and frame = 2 are separate bits, so slice | frame is 3 and both can be selected at
    /// once.
    /// </summary>
    [Flags]
    public enum thread_typeEnum
    {
        [Description("No flag is set")] none = 0,
        [Description("The slice value")] slice = 1 << 0,
        [Description("The frame value")] frame = 1 << 1,
    }
}
