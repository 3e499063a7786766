namespace Emby.Ffmpeg.Lib.VideoFilters;
using Ffmpeg.Model.Enums;
using Ffmpeg.Model.Features.Filters;
using Ffmpeg.Model.Features.Filters.Collections;
using Ffmpeg.Model.Features.Filters.Pins;
using Ffmpeg.Model.Options;
using Ffmpeg.Model.Options.Collections;
using Ffmpeg.Model.Options.Containers;
using System;

/// <summary>
/// <para>Apply resizing, colorspace and bit depth conversion</para>
/// <para>Slice threading = true</para>
/// <para>Timeline support = false</para>
/// <para>Command support = false</para>
/// </summary>
[Serializable]
public sealed class zscale : VideoFilterBase
{
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
    /// <summary>
    /// This key is passed to the base constructor as the filter key. It is the name of the FFmpeg
    /// zscale filter, so its spelling must match that filter.
    /// </summary>
    private const string ConstKey = "zscale";
    private const string ConstDescription = "Apply resizing, colorspace and bit depth conversion";
    /// <summary>
    /// Each instance gets one video input pin and one video output pin, both named "default". These
    /// arrays are static readonly, so every zscale instance shares the same array objects. Readonly
    /// stops the field from being reassigned but does not stop an element from being replaced, and
    /// replacing one would change the pins of every instance.
    /// </summary>
    private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 1, 1, null) };
    /// <summary>
    /// This array is shared by all instances in the same way as the input pins, so it must be
    /// treated as read-only.
    /// </summary>
    private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 1, 1, null) };
    /// <summary>
    /// These three flags go to the base constructor and match the summary above: slice threading
    /// on, timeline support off, runtime commands off.
    /// </summary>
    private const bool ConstSliceThreading = true;
    private const bool ConstTimeline = false;
    private const bool ConstCommands = false;

    /// <summary>
    /// Initializes a new instance of the <see cref="zscale"/> class.
    /// </summary>
    public zscale()
        : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
    {
    }

    /// <summary>
    /// Gets the static options lookup table.
    /// </summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new CaselessOptionDefCollection(new Option[]
    {
        new StringOption("w", "set output video width", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new StringOption("width", "set output video width", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new StringOption("h", "set output video height", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new StringOption("height", "set output video height", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new StringOption("size", "set video size", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new StringOption("s", "set video size", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<ditherEnum>("dither", "set dither type", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<dEnum>("d", "set dither type", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<filterEnum>("filter", "set filter type", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<fEnum>("f", "set filter type", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<out_rangeEnum>("out_range", "set color range", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<rangeEnum>("range", "set color range", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<rEnum>("r", "set color range", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<primariesEnum>("primaries", "set color primaries", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<pEnum>("p", "set color primaries", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<transferEnum>("transfer", "set transfer characteristic", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<tEnum>("t", "set transfer characteristic", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<matrixEnum>("matrix", "set colorspace matrix", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<mEnum>("m", "set colorspace matrix", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<in_rangeEnum>("in_range", "set input color range", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<rangeinEnum>("rangein", "set input color range", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<rinEnum>("rin", "set input color range", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<primariesinEnum>("primariesin", "set input color primaries", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<pinEnum>("pin", "set input color primaries", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<transferinEnum>("transferin", "set input transfer characteristic", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<tinEnum>("tin", "set input transfer characteristic", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<matrixinEnum>("matrixin", "set input colorspace matrix", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<minEnum>("min", "set input colorspace matrix", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<chromalEnum>("chromal", "set output chroma location", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<cEnum>("c", "set output chroma location", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<chromalinEnum>("chromalin", "set input chroma location", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new EnumOption<cinEnum>("cin", "set input chroma location", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new DoubleOption("npl", "set nominal peak luminance", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new BoolOption("agamma", "allow approximate gamma", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new DoubleOption("param_a", "parameter A, which is parameter 'b' for bicubic, and the number of filter taps for lanczos", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        new DoubleOption("param_b", "parameter B, which is parameter 'c' for bicubic", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
    });

    /// <summary>
    /// Specify the output video size.
    /// </summary>
    [System.ComponentModel.Description("Output video width")]
    public string? w
    {
        // w, width, h, height, s and size are each kept under their own key. Setting w to "1280"
        // leaves width as it was, so the two names can hold different values at the same time.
        get => Options.String["w"];
        // The text is stored as given, with no parsing or range check here. A malformed width
        // reaches the store unchanged.
        set => Options.String["w"] = value;
    }

    /// <summary>
    /// Specify the output video size.
    /// </summary>
    [System.ComponentModel.Description("Output video width")]
    public string? width
    {
        // width is a separate entry from w. Nothing here keeps the two in step.
        get => Options.String["width"];
        // Stored as given, like w.
        set => Options.String["width"] = value;
    }

    /// <summary>
    /// Specify the output video size.
    /// </summary>
    [System.ComponentModel.Description("Output video height")]
    public string? h
    {
        // h is a separate entry from height. Setting one does not clear or update the other.
        get => Options.String["h"];
        // Stored as given, with no check.
        set => Options.String["h"] = value;
    }

    /// <summary>
    /// Specify the output video size.
    /// </summary>
    [System.ComponentModel.Description("Output video height")]
    public string? height
    {
        // height is a separate entry from h, kept the same way as width and w.
        get => Options.String["height"];
        // Stored as given, with no check.
        set => Options.String["height"] = value;
    }

    /// <summary>
    /// Set video size. For the syntax of this option, check the
    /// <a href="ffmpeg-utils.html#video-size-syntax">"Video size"</a> section in the
    /// ffmpeg-utils manual.
    /// </summary>
    [System.ComponentModel.Description("Set video size")]
    public string? size
    {
        // size is a free string in the "Video size" syntax. Nothing here compares it with w or h,
        // so size and the width and height entries can disagree.
        get => Options.String["size"];
        // Stored as given. Text that does not follow the size syntax is not rejected here.
        set => Options.String["size"] = value;
    }

    /// <summary>
    /// Set video size. For the syntax of this option, check the
    /// <a href="ffmpeg-utils.html#video-size-syntax">"Video size"</a> section in the
    /// ffmpeg-utils manual.
    /// </summary>
    [System.ComponentModel.Description("Set video size")]
    public string? s
    {
        // s is a separate entry from size, with the same syntax and the same lack of checks.
        get => Options.String["s"];
        // Stored as given.
        set => Options.String["s"] = value;
    }

    /// <summary>
    /// Set dither type.
    /// Default is <c>none</c>.
    /// </summary>
    [System.ComponentModel.Description("Set dither type")]
    [System.ComponentModel.DefaultValue(ditherEnum.none)]
    public ditherEnum? dither
    {
        // The cast to ditherEnum? does not check the number. Any int in the store, such as 7,
        // comes back as a ditherEnum holding 7 with no exception, so code that switches on this
        // property needs a default branch. Null passes through both casts unchanged.
        get => (ditherEnum?)Options.Int["dither"];
        // The DefaultValue attribute above is metadata only and does not put anything into the
        // store. A new instance reads none here only if the store itself supplies that value.
        set => Options.Int["dither"] = (int?)value;
    }

    /// <summary>
    /// Set dither type.
    /// Default is <c>none</c>.
    /// </summary>
    [System.ComponentModel.Description("Set dither type")]
    [System.ComponentModel.DefaultValue(dEnum.none)]
    public dEnum? d
    {
        // d and dither are separate keys with separate enum types, even though both use the same
        // four numbers from 0 to 3. A ditherEnum value has to be cast through int to assign it
        // here.
        get => (dEnum?)Options.Int["d"];
        // Null is stored as null through the lifted cast. Any other value is stored as its number,
        // for example error_diffusion as 3.
        set => Options.Int["d"] = (int?)value;
    }

    /// <summary>
    /// Set filter type.
    /// Default is <c>bilinear</c>.
    /// </summary>
    [System.ComponentModel.Description("Set filter type")]
    [System.ComponentModel.DefaultValue(filterEnum.bilinear)]
    public filterEnum? filter
    {
        // point is 0 and is a real filter choice. A stored 0 therefore means point and not that
        // nothing was chosen. bilinear, the documented default, is 1.
        get => (filterEnum?)Options.Int["filter"];
        // The DefaultValue of bilinear is metadata only. It does not put 1 into the store.
        set => Options.Int["filter"] = (int?)value;
    }

    /// <summary>
    /// Set filter type.
    /// Default is <c>bilinear</c>.
    /// </summary>
    [System.ComponentModel.Description("Set filter type")]
    [System.ComponentModel.DefaultValue(fEnum.bilinear)]
    public fEnum? f
    {
        // f and filter are separate keys with separate enum types that share the numbers 0 to 5.
        // Setting f leaves filter untouched.
        get => (fEnum?)Options.Int["f"];
        // Stored as its number, for example lanczos as 5. Null stays null.
        set => Options.Int["f"] = (int?)value;
    }

    /// <summary>
    /// Set the output video range.
    /// The accepted values are <c>tv</c>, and <c>pc</c>.
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set color range")]
    [System.ComponentModel.DefaultValue(out_rangeEnum.input)]
    public out_rangeEnum? out_range
    {
        // The stored int does not remember which name set it. tv and limited are both 0, pc and
        // full are both 1, and input and unknown are both -1. If out_range is set to tv, reading
        // it back gives 0, which compares equal to out_rangeEnum.limited. .NET does not say which
        // of the shared names ToString prints.
        get => (out_rangeEnum?)Options.Int["out_range"];
        // Only the "out_range" key changes. range and r keep whatever they held.
        set => Options.Int["out_range"] = (int?)value;
    }

    /// <summary>
    /// Set the output video range.
    /// The accepted values are <c>tv</c>, and <c>pc</c>.
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set color range")]
    [System.ComponentModel.DefaultValue(rangeEnum.input)]
    public rangeEnum? range
    {
        // range has its own key, separate from out_range and r, although all three describe the
        // output range with the same numbers. Setting range to pc stores 1 under "range" only.
        get => (rangeEnum?)Options.Int["range"];
        // Null stays null. Any rangeEnum value is stored as -1, 0 or 1.
        set => Options.Int["range"] = (int?)value;
    }

    /// <summary>
    /// Set the output video range.
    /// The accepted values are <c>tv</c>, and <c>pc</c>.
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set color range")]
    [System.ComponentModel.DefaultValue(rEnum.input)]
    public rEnum? r
    {
        // r has the same 0, 1 and -1 sharing as out_range. r = tv and r = limited store the same
        // 0, so code reading this back cannot tell those names apart.
        get => (rEnum?)Options.Int["r"];
        // Writes only the "r" entry.
        set => Options.Int["r"] = (int?)value;
    }

    /// <summary>
    /// Set the color primaries.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>170m</i></term><description>for state-170m or bt601 </description></item>
    /// <item><term><i>240m</i></term><description>for <a href="https://en.wikipedia.org/wiki/SMPTE_240M">state-240m</a> </description></item>
    /// <item><term><i>2020</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set color primaries")]
    [System.ComponentModel.DefaultValue(primariesEnum.input)]
    public primariesEnum? primaries
    {
        // Several primaries names share one number: _709 and bt709 are 1, unspecified and unknown
        // are 2, _170m and smpte170m are 6, _240m and smpte240m are 7, _2020 and bt2020 are 9, and
        // jedec_p22 and ebu3213 are both 22. A value read back equals every name that shares its
        // number, so a switch cannot have a separate case for each name of a pair.
        get => (primariesEnum?)Options.Int["primaries"];
        set => Options.Int["primaries"] = (int?)value;
    }

    /// <summary>
    /// Set the color primaries.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>170m</i></term><description>for state-170m or bt601 </description></item>
    /// <item><term><i>240m</i></term><description>for <a href="https://en.wikipedia.org/wiki/SMPTE_240M">state-240m</a> </description></item>
    /// <item><term><i>2020</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set color primaries")]
    [System.ComponentModel.DefaultValue(pEnum.input)]
    public pEnum? p
    {
        // p mirrors primaries under its own key. pEnum is a distinct type, so a primariesEnum
        // value must be cast through int to move between the two. For example,
        // (pEnum)(int)primariesEnum.bt2020 gives 9.
        get => (pEnum?)Options.Int["p"];
        // Writes only the "p" entry. primaries is not changed.
        set => Options.Int["p"] = (int?)value;
    }

    /// <summary>
    /// Set the transfer characteristics.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>601</i></term><description>for bt601 </description></item>
    /// <item><term><i>linear</i></term><description>for linear </description></item>
    /// <item><term><i>2020_10</i></term><description>for bt2020 </description></item>
    /// <item><term><i>2020_12</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set transfer characteristic")]
    [System.ComponentModel.DefaultValue(transferEnum.input)]
    public transferEnum? transfer
    {
        // The transfer names also share numbers: _709 and bt709 are 1, unspecified and unknown are
        // 2, _601 and smpte170m are 6, _2020_10 and bt2020_10 are 14, and _2020_12 and bt2020_12
        // are 15. Declaration order does not follow the numbers, for example iec61966_2_4 is 11
        // and smpte2084 is 16, so the position of a name in the enum tells nothing about its
        // value.
        get => (transferEnum?)Options.Int["transfer"];
        // Only "transfer" is written. t keeps its own value.
        set => Options.Int["transfer"] = (int?)value;
    }

    /// <summary>
    /// Set the transfer characteristics.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>601</i></term><description>for bt601 </description></item>
    /// <item><term><i>linear</i></term><description>for linear </description></item>
    /// <item><term><i>2020_10</i></term><description>for bt2020 </description></item>
    /// <item><term><i>2020_12</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set transfer characteristic")]
    [System.ComponentModel.DefaultValue(tEnum.input)]
    public tEnum? t
    {
        // t has the same shared numbers as transfer, but it is a distinct enum type with its own
        // key.
        get => (tEnum?)Options.Int["t"];
        // Writes only the "t" entry.
        set => Options.Int["t"] = (int?)value;
    }

    /// <summary>
    /// Set the colorspace matrix.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>470bg</i></term><description>for bt470bg </description></item>
    /// <item><term><i>170m</i></term><description>for state-170m or bt601 </description></item>
    /// <item><term><i>2020_ncl</i></term><description>for bt2020 </description></item>
    /// <item><term><i>2020_cl</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set colorspace matrix")]
    [System.ComponentModel.DefaultValue(matrixEnum.input)]
    public matrixEnum? matrix
    {
        // The matrix names share numbers too: _709 and bt709 are 1, unspecified and unknown are 2,
        // _470bg and bt470bg are 5, _170m and smpte170m are 6, _2020_ncl and bt2020nc are 9, and
        // _2020_cl and bt2020c are 10. gbr is 0 and is a real choice. The lifted cast keeps null
        // as null instead of turning it into 0, so an empty value and gbr stay distinct.
        get => (matrixEnum?)Options.Int["matrix"];
        // Writes only "matrix". m, matrixin and min are independent entries.
        set => Options.Int["matrix"] = (int?)value;
    }

    /// <summary>
    /// Set the colorspace matrix.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>470bg</i></term><description>for bt470bg </description></item>
    /// <item><term><i>170m</i></term><description>for state-170m or bt601 </description></item>
    /// <item><term><i>2020_ncl</i></term><description>for bt2020 </description></item>
    /// <item><term><i>2020_cl</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set colorspace matrix")]
    [System.ComponentModel.DefaultValue(mEnum.input)]
    public mEnum? m
    {
        // m uses the same numbering as matrix, including gbr at 0 and input at -1, but it is
        // stored under its own key.
        get => (mEnum?)Options.Int["m"];
        // Writes only the "m" entry.
        set => Options.Int["m"] = (int?)value;
    }

    /// <summary>
    /// Set the input color range.
    /// The accepted values are <c>tv</c>, and <c>pc</c>.
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set input color range")]
    [System.ComponentModel.DefaultValue(in_rangeEnum.input)]
    public in_rangeEnum? in_range
    {
        // in_range, rangein and rin are three separate keys for the input range. Each holds its
        // own int, and setting one leaves the other two untouched. tv and limited read back as the
        // same 0.
        get => (in_rangeEnum?)Options.Int["in_range"];
        // Writes only the "in_range" entry.
        set => Options.Int["in_range"] = (int?)value;
    }

    /// <summary>
    /// Set the input color range.
    /// The accepted values are <c>tv</c>, and <c>pc</c>.
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set input color range")]
    [System.ComponentModel.DefaultValue(rangeinEnum.input)]
    public rangeinEnum? rangein
    {
        // rangein uses the same -1, 0 and 1 numbering as in_range, under its own key.
        get => (rangeinEnum?)Options.Int["rangein"];
        // Writes only the "rangein" entry.
        set => Options.Int["rangein"] = (int?)value;
    }

    /// <summary>
    /// Set the input color range.
    /// The accepted values are <c>tv</c>, and <c>pc</c>.
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set input color range")]
    [System.ComponentModel.DefaultValue(rinEnum.input)]
    public rinEnum? rin
    {
        // rin is the third input-range key. Its value is independent of in_range and rangein.
        get => (rinEnum?)Options.Int["rin"];
        // Writes only the "rin" entry.
        set => Options.Int["rin"] = (int?)value;
    }

    /// <summary>
    /// Set the input color primaries.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>170m</i></term><description>for state-170m or bt601 </description></item>
    /// <item><term><i>240m</i></term><description>for <a href="https://en.wikipedia.org/wiki/SMPTE_240M">state-240m</a> </description></item>
    /// <item><term><i>2020</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set input color primaries")]
    [System.ComponentModel.DefaultValue(primariesinEnum.input)]
    public primariesinEnum? primariesin
    {
        // primariesin uses the same numbers as primaries, including the shared pairs such as _2020
        // and bt2020 at 9. It describes the input side and is stored separately.
        get => (primariesinEnum?)Options.Int["primariesin"];
        // Writes only "primariesin". pin is not changed.
        set => Options.Int["primariesin"] = (int?)value;
    }

    /// <summary>
    /// Set the input color primaries.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>170m</i></term><description>for state-170m or bt601 </description></item>
    /// <item><term><i>240m</i></term><description>for <a href="https://en.wikipedia.org/wiki/SMPTE_240M">state-240m</a> </description></item>
    /// <item><term><i>2020</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set input color primaries")]
    [System.ComponentModel.DefaultValue(pinEnum.input)]
    public pinEnum? pin
    {
        // pin mirrors primariesin under its own key. Because jedec_p22 and ebu3213 are both 22,
        // those two names cannot be told apart when read back.
        get => (pinEnum?)Options.Int["pin"];
        // Writes only the "pin" entry.
        set => Options.Int["pin"] = (int?)value;
    }

    /// <summary>
    /// Set the input transfer characteristics.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>601</i></term><description>for bt601 </description></item>
    /// <item><term><i>linear</i></term><description>for linear </description></item>
    /// <item><term><i>2020_10</i></term><description>for bt2020 </description></item>
    /// <item><term><i>2020_12</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set input transfer characteristic")]
    [System.ComponentModel.DefaultValue(transferinEnum.input)]
    public transferinEnum? transferin
    {
        // transferin uses the transfer numbering for the input side. As there, _601 and smpte170m
        // both read back as 6.
        get => (transferinEnum?)Options.Int["transferin"];
        // Writes only "transferin". tin is not changed.
        set => Options.Int["transferin"] = (int?)value;
    }

    /// <summary>
    /// Set the input transfer characteristics.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>601</i></term><description>for bt601 </description></item>
    /// <item><term><i>linear</i></term><description>for linear </description></item>
    /// <item><term><i>2020_10</i></term><description>for bt2020 </description></item>
    /// <item><term><i>2020_12</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set input transfer characteristic")]
    [System.ComponentModel.DefaultValue(tinEnum.input)]
    public tinEnum? tin
    {
        // tin mirrors transferin under its own key, with the same shared numbers.
        get => (tinEnum?)Options.Int["tin"];
        // Writes only the "tin" entry.
        set => Options.Int["tin"] = (int?)value;
    }

    /// <summary>
    /// Set the input colorspace matrix.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>470bg</i></term><description>for bt470bg </description></item>
    /// <item><term><i>170m</i></term><description>for state-170m or bt601 </description></item>
    /// <item><term><i>2020_ncl</i></term><description>for bt2020 </description></item>
    /// <item><term><i>2020_cl</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set input colorspace matrix")]
    [System.ComponentModel.DefaultValue(matrixinEnum.input)]
    public matrixinEnum? matrixin
    {
        // matrixin uses the matrix numbering for the input side. gbr at 0 is a real value, not an
        // empty one.
        get => (matrixinEnum?)Options.Int["matrixin"];
        // Writes only "matrixin". min is not changed.
        set => Options.Int["matrixin"] = (int?)value;
    }

    /// <summary>
    /// Set the input colorspace matrix.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>709</i></term><description>for bt709 </description></item>
    /// <item><term><i>unspecified</i></term><description>unspecified '**' </description></item>
    /// <item><term><i>470bg</i></term><description>for bt470bg </description></item>
    /// <item><term><i>170m</i></term><description>for state-170m or bt601 </description></item>
    /// <item><term><i>2020_ncl</i></term><description>for bt2020 </description></item>
    /// <item><term><i>2020_cl</i></term><description>for bt2020 </description></item>
    /// <item><term><i>unknown</i></term><description>for unknown '**' </description></item>
    /// </list-table>
    /// Default is <c>input</c>.
    /// </summary>
    [System.ComponentModel.Description("Set input colorspace matrix")]
    [System.ComponentModel.DefaultValue(minEnum.input)]
    public minEnum? min
    {
        // min mirrors matrixin under its own key, with the same shared numbers.
        get => (minEnum?)Options.Int["min"];
        // Writes only the "min" entry.
        set => Options.Int["min"] = (int?)value;
    }

    /// <summary>
    /// Set the output chroma location.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>left</i></term><description>left </description></item>
    /// <item><term><i>center</i></term><description>center </description></item>
    /// <item><term><i>topleft</i></term><description>top_left </description></item>
    /// <item><term><i>top</i></term><description>top </description></item>
    /// <item><term><i>bottomleft</i></term><description>bottom_left </description></item>
    /// <item><term><i>bottom</i></term><description>bottom </description></item>
    /// </list-table>
    /// </summary>
    [System.ComponentModel.Description("Set output chroma location")]
    [System.ComponentModel.DefaultValue(chromalEnum.input)]
    public chromalEnum? chromal
    {
        // The chroma locations run from 0 to 5 in declaration order, with left at 0 as a real
        // location, and input at -1. These enums have no duplicate numbers, so a value read back
        // maps to exactly one name.
        get => (chromalEnum?)Options.Int["chromal"];
        // Writes only "chromal". c is not changed.
        set => Options.Int["chromal"] = (int?)value;
    }

    /// <summary>
    /// Set the output chroma location.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>left</i></term><description>left </description></item>
    /// <item><term><i>center</i></term><description>center </description></item>
    /// <item><term><i>topleft</i></term><description>top_left </description></item>
    /// <item><term><i>top</i></term><description>top </description></item>
    /// <item><term><i>bottomleft</i></term><description>bottom_left </description></item>
    /// <item><term><i>bottom</i></term><description>bottom </description></item>
    /// </list-table>
    /// </summary>
    [System.ComponentModel.Description("Set output chroma location")]
    [System.ComponentModel.DefaultValue(cEnum.input)]
    public cEnum? c
    {
        // c mirrors chromal under its own key and uses the same -1 to 5 numbering.
        get => (cEnum?)Options.Int["c"];
        // Writes only the "c" entry.
        set => Options.Int["c"] = (int?)value;
    }

    /// <summary>
    /// Set the input chroma location.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>left</i></term><description>left </description></item>
    /// <item><term><i>center</i></term><description>center </description></item>
    /// <item><term><i>topleft</i></term><description>top_left </description></item>
    /// <item><term><i>top</i></term><description>top </description></item>
    /// <item><term><i>bottomleft</i></term><description>bottom_left </description></item>
    /// <item><term><i>bottom</i></term><description>bottom </description></item>
    /// </list-table>
    /// </summary>
    [System.ComponentModel.Description("Set input chroma location")]
    [System.ComponentModel.DefaultValue(chromalinEnum.input)]
    public chromalinEnum? chromalin
    {
        // chromalin uses the chromal numbering for the input side, under its own key.
        get => (chromalinEnum?)Options.Int["chromalin"];
        // Writes only "chromalin". cin is not changed.
        set => Options.Int["chromalin"] = (int?)value;
    }

    /// <summary>
    /// Set the input chroma location.
    /// Available values are:
    /// <list-table widths="12 88">
    /// <item><term><i>input</i></term><description>Default '**' </description></item>
    /// <item><term><i>left</i></term><description>left </description></item>
    /// <item><term><i>center</i></term><description>center </description></item>
    /// <item><term><i>topleft</i></term><description>top_left </description></item>
    /// <item><term><i>top</i></term><description>top </description></item>
    /// <item><term><i>bottomleft</i></term><description>bottom_left </description></item>
    /// <item><term><i>bottom</i></term><description>bottom </description></item>
    /// </list-table>
    /// </summary>
    [System.ComponentModel.Description("Set input chroma location")]
    [System.ComponentModel.DefaultValue(cinEnum.input)]
    public cinEnum? cin
    {
        // cin mirrors chromalin under its own key.
        get => (cinEnum?)Options.Int["cin"];
        // Writes only the "cin" entry.
        set => Options.Int["cin"] = (int?)value;
    }

    /// <summary>
    /// The nominal peak luminance to use when converting using the st2084(PQ) transfer function. Known SDR standards use a value of 100 cd/m². The default value of 0 allows libzimg to use or guess a suitable NPL value according to the input frame
    /// </summary>
    [System.ComponentModel.Description("Set nominal peak luminance")]
    public double? npl
    {
        // Unlike the enum options, npl has no DefaultValue attribute, so tools that read that
        // metadata have no default to show for it. Values are stored as double with no range check
        // here.
        get => Options.Double["npl"];
        // A negative or non-finite double is stored as given. Nothing here rejects it.
        set => Options.Double["npl"] = value;
    }

    /// <summary>
    /// The libz code has historically failed if given a pixel format with no known corresponding z format even if the conversion to that format was not required. Setting agamma to 1 allows some conversions to succeed in this case at the cost of outputting potentially incorrect gamma metadata. The default value is 1
    /// Default is <c>true</c>.
    /// </summary>
    [System.ComponentModel.Description("Allow approximate gamma")]
    [System.ComponentModel.DefaultValue(true)]
    public bool? agamma
    {
        // This nullable bool has three states: null, true and false. The DefaultValue of true is
        // metadata only and does not fill the store.
        get => Options.Bool["agamma"];
        // Writes the bool under "agamma" as given, including null.
        set => Options.Bool["agamma"] = value;
    }

    /// <summary>
    /// Parameter A, which is parameter 'b' for bicubic, and the number of filter taps for lanczos.
    /// </summary>
    [System.ComponentModel.Description("Parameter A, which is parameter 'b' for bicubic, and the number of filter taps for lanczos")]
    public double? param_a
    {
        // param_a is stored whatever filter or f holds. Nothing here ties it to bicubic or
        // lanczos, or checks that a tap count is a whole number.
        get => Options.Double["param_a"];
        // The double is stored unchanged. For example, 3.5 is kept as 3.5 and is not rounded.
        set => Options.Double["param_a"] = value;
    }

    /// <summary>
    /// Parameter B, which is parameter 'c' for bicubic.
    /// </summary>
    [System.ComponentModel.Description("Parameter B, which is parameter 'c' for bicubic")]
    public double? param_b
    {
        // param_b is stored independently of the chosen filter, like param_a, and has no
        // DefaultValue attribute.
        get => Options.Double["param_b"];
        // The double is stored unchanged, with no range check.
        set => Options.Double["param_b"] = value;
    }

    /// <summary>
    /// Defined values for <seealso cref="c"/> option.
    /// </summary>
    public enum cEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The left value
        /// </summary>
        [System.ComponentModel.Description("The left value")]
        left = 0,

        /// <summary>
        /// The center value
        /// </summary>
        [System.ComponentModel.Description("The center value")]
        center = 1,

        /// <summary>
        /// The topleft value
        /// </summary>
        [System.ComponentModel.Description("The topleft value")]
        topleft = 2,

        /// <summary>
        /// The top value
        /// </summary>
        [System.ComponentModel.Description("The top value")]
        top = 3,

        /// <summary>
        /// The bottomleft value
        /// </summary>
        [System.ComponentModel.Description("The bottomleft value")]
        bottomleft = 4,

        /// <summary>
        /// The bottom value
        /// </summary>
        [System.ComponentModel.Description("The bottom value")]
        bottom = 5,
    }

    /// <summary>
    /// Defined values for <seealso cref="chromal"/> option.
    /// </summary>
    public enum chromalEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The left value
        /// </summary>
        [System.ComponentModel.Description("The left value")]
        left = 0,

        /// <summary>
        /// The center value
        /// </summary>
        [System.ComponentModel.Description("The center value")]
        center = 1,

        /// <summary>
        /// The topleft value
        /// </summary>
        [System.ComponentModel.Description("The topleft value")]
        topleft = 2,

        /// <summary>
        /// The top value
        /// </summary>
        [System.ComponentModel.Description("The top value")]
        top = 3,

        /// <summary>
        /// The bottomleft value
        /// </summary>
        [System.ComponentModel.Description("The bottomleft value")]
        bottomleft = 4,

        /// <summary>
        /// The bottom value
        /// </summary>
        [System.ComponentModel.Description("The bottom value")]
        bottom = 5,
    }

    /// <summary>
    /// Defined values for <seealso cref="chromalin"/> option.
    /// </summary>
    public enum chromalinEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The left value
        /// </summary>
        [System.ComponentModel.Description("The left value")]
        left = 0,

        /// <summary>
        /// The center value
        /// </summary>
        [System.ComponentModel.Description("The center value")]
        center = 1,

        /// <summary>
        /// The topleft value
        /// </summary>
        [System.ComponentModel.Description("The topleft value")]
        topleft = 2,

        /// <summary>
        /// The top value
        /// </summary>
        [System.ComponentModel.Description("The top value")]
        top = 3,

        /// <summary>
        /// The bottomleft value
        /// </summary>
        [System.ComponentModel.Description("The bottomleft value")]
        bottomleft = 4,

        /// <summary>
        /// The bottom value
        /// </summary>
        [System.ComponentModel.Description("The bottom value")]
        bottom = 5,
    }

    /// <summary>
    /// Defined values for <seealso cref="cin"/> option.
    /// </summary>
    public enum cinEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The left value
        /// </summary>
        [System.ComponentModel.Description("The left value")]
        left = 0,

        /// <summary>
        /// The center value
        /// </summary>
        [System.ComponentModel.Description("The center value")]
        center = 1,

        /// <summary>
        /// The topleft value
        /// </summary>
        [System.ComponentModel.Description("The topleft value")]
        topleft = 2,

        /// <summary>
        /// The top value
        /// </summary>
        [System.ComponentModel.Description("The top value")]
        top = 3,

        /// <summary>
        /// The bottomleft value
        /// </summary>
        [System.ComponentModel.Description("The bottomleft value")]
        bottomleft = 4,

        /// <summary>
        /// The bottom value
        /// </summary>
        [System.ComponentModel.Description("The bottom value")]
        bottom = 5,
    }

    /// <summary>
    /// Defined values for <seealso cref="d"/> option.
    /// </summary>
    public enum dEnum
    {
        /// <summary>
        /// The none value
        /// </summary>
        [System.ComponentModel.Description("The none value")]
        none = 0,

        /// <summary>
        /// The ordered value
        /// </summary>
        [System.ComponentModel.Description("The ordered value")]
        ordered = 1,

        /// <summary>
        /// The random value
        /// </summary>
        [System.ComponentModel.Description("The random value")]
        random = 2,

        /// <summary>
        /// The error_diffusion value
        /// </summary>
        [System.ComponentModel.Description("The error_diffusion value")]
        error_diffusion = 3,
    }

    /// <summary>
    /// Defined values for <seealso cref="dither"/> option.
    /// </summary>
    public enum ditherEnum
    {
        /// <summary>
        /// The none value
        /// </summary>
        [System.ComponentModel.Description("The none value")]
        none = 0,

        /// <summary>
        /// The ordered value
        /// </summary>
        [System.ComponentModel.Description("The ordered value")]
        ordered = 1,

        /// <summary>
        /// The random value
        /// </summary>
        [System.ComponentModel.Description("The random value")]
        random = 2,

        /// <summary>
        /// The error_diffusion value
        /// </summary>
        [System.ComponentModel.Description("The error_diffusion value")]
        error_diffusion = 3,
    }

    /// <summary>
    /// Defined values for <seealso cref="f"/> option.
    /// </summary>
    public enum fEnum
    {
        /// <summary>
        /// The point value
        /// </summary>
        [System.ComponentModel.Description("The point value")]
        point = 0,

        /// <summary>
        /// The bilinear value
        /// </summary>
        [System.ComponentModel.Description("The bilinear value")]
        bilinear = 1,

        /// <summary>
        /// The bicubic value
        /// </summary>
        [System.ComponentModel.Description("The bicubic value")]
        bicubic = 2,

        /// <summary>
        /// The spline16 value
        /// </summary>
        [System.ComponentModel.Description("The spline16 value")]
        spline16 = 3,

        /// <summary>
        /// The spline36 value
        /// </summary>
        [System.ComponentModel.Description("The spline36 value")]
        spline36 = 4,

        /// <summary>
        /// The lanczos value
        /// </summary>
        [System.ComponentModel.Description("The lanczos value")]
        lanczos = 5,
    }

    /// <summary>
    /// Defined values for <seealso cref="filter"/> option.
    /// </summary>
    public enum filterEnum
    {
        /// <summary>
        /// The point value
        /// </summary>
        [System.ComponentModel.Description("The point value")]
        point = 0,

        /// <summary>
        /// The bilinear value
        /// </summary>
        [System.ComponentModel.Description("The bilinear value")]
        bilinear = 1,

        /// <summary>
        /// The bicubic value
        /// </summary>
        [System.ComponentModel.Description("The bicubic value")]
        bicubic = 2,

        /// <summary>
        /// The spline16 value
        /// </summary>
        [System.ComponentModel.Description("The spline16 value")]
        spline16 = 3,

        /// <summary>
        /// The spline36 value
        /// </summary>
        [System.ComponentModel.Description("The spline36 value")]
        spline36 = 4,

        /// <summary>
        /// The lanczos value
        /// </summary>
        [System.ComponentModel.Description("The lanczos value")]
        lanczos = 5,
    }

    /// <summary>
    /// Defined values for <seealso cref="in_range"/> option.
    /// </summary>
    public enum in_rangeEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The limited value
        /// </summary>
        [System.ComponentModel.Description("The limited value")]
        limited = 0,

        /// <summary>
        /// The full value
        /// </summary>
        [System.ComponentModel.Description("The full value")]
        full = 1,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = -1,

        /// <summary>
        /// The tv value
        /// </summary>
        [System.ComponentModel.Description("The tv value")]
        tv = 0,

        /// <summary>
        /// The pc value
        /// </summary>
        [System.ComponentModel.Description("The pc value")]
        pc = 1,
    }

    /// <summary>
    /// Defined values for <seealso cref="m"/> option.
    /// </summary>
    public enum mEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 470bg value
        /// </summary>
        [System.ComponentModel.Description("The 470bg value")]
        _470bg = 5,

        /// <summary>
        /// The 170m value
        /// </summary>
        [System.ComponentModel.Description("The 170m value")]
        _170m = 6,

        /// <summary>
        /// The 2020_ncl value
        /// </summary>
        [System.ComponentModel.Description("The 2020_ncl value")]
        _2020_ncl = 9,

        /// <summary>
        /// The 2020_cl value
        /// </summary>
        [System.ComponentModel.Description("The 2020_cl value")]
        _2020_cl = 10,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The gbr value
        /// </summary>
        [System.ComponentModel.Description("The gbr value")]
        gbr = 0,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The fcc value
        /// </summary>
        [System.ComponentModel.Description("The fcc value")]
        fcc = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The smpte2400m value
        /// </summary>
        [System.ComponentModel.Description("The smpte2400m value")]
        smpte2400m = 7,

        /// <summary>
        /// The ycgco value
        /// </summary>
        [System.ComponentModel.Description("The ycgco value")]
        ycgco = 8,

        /// <summary>
        /// The bt2020nc value
        /// </summary>
        [System.ComponentModel.Description("The bt2020nc value")]
        bt2020nc = 9,

        /// <summary>
        /// The bt2020c value
        /// </summary>
        [System.ComponentModel.Description("The bt2020c value")]
        bt2020c = 10,

        /// <summary>
        /// The chroma-derived-nc value
        /// </summary>
        [System.ComponentModel.Description("The chroma-derived-nc value")]
        chroma_derived_nc = 12,

        /// <summary>
        /// The chroma-derived-c value
        /// </summary>
        [System.ComponentModel.Description("The chroma-derived-c value")]
        chroma_derived_c = 13,

        /// <summary>
        /// The ictcp value
        /// </summary>
        [System.ComponentModel.Description("The ictcp value")]
        ictcp = 14,
    }

    /// <summary>
    /// Defined values for <seealso cref="matrix"/> option.
    /// </summary>
    public enum matrixEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 470bg value
        /// </summary>
        [System.ComponentModel.Description("The 470bg value")]
        _470bg = 5,

        /// <summary>
        /// The 170m value
        /// </summary>
        [System.ComponentModel.Description("The 170m value")]
        _170m = 6,

        /// <summary>
        /// The 2020_ncl value
        /// </summary>
        [System.ComponentModel.Description("The 2020_ncl value")]
        _2020_ncl = 9,

        /// <summary>
        /// The 2020_cl value
        /// </summary>
        [System.ComponentModel.Description("The 2020_cl value")]
        _2020_cl = 10,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The gbr value
        /// </summary>
        [System.ComponentModel.Description("The gbr value")]
        gbr = 0,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The fcc value
        /// </summary>
        [System.ComponentModel.Description("The fcc value")]
        fcc = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The smpte2400m value
        /// </summary>
        [System.ComponentModel.Description("The smpte2400m value")]
        smpte2400m = 7,

        /// <summary>
        /// The ycgco value
        /// </summary>
        [System.ComponentModel.Description("The ycgco value")]
        ycgco = 8,

        /// <summary>
        /// The bt2020nc value
        /// </summary>
        [System.ComponentModel.Description("The bt2020nc value")]
        bt2020nc = 9,

        /// <summary>
        /// The bt2020c value
        /// </summary>
        [System.ComponentModel.Description("The bt2020c value")]
        bt2020c = 10,

        /// <summary>
        /// The chroma-derived-nc value
        /// </summary>
        [System.ComponentModel.Description("The chroma-derived-nc value")]
        chroma_derived_nc = 12,

        /// <summary>
        /// The chroma-derived-c value
        /// </summary>
        [System.ComponentModel.Description("The chroma-derived-c value")]
        chroma_derived_c = 13,

        /// <summary>
        /// The ictcp value
        /// </summary>
        [System.ComponentModel.Description("The ictcp value")]
        ictcp = 14,
    }

    /// <summary>
    /// Defined values for <seealso cref="matrixin"/> option.
    /// </summary>
    public enum matrixinEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 470bg value
        /// </summary>
        [System.ComponentModel.Description("The 470bg value")]
        _470bg = 5,

        /// <summary>
        /// The 170m value
        /// </summary>
        [System.ComponentModel.Description("The 170m value")]
        _170m = 6,

        /// <summary>
        /// The 2020_ncl value
        /// </summary>
        [System.ComponentModel.Description("The 2020_ncl value")]
        _2020_ncl = 9,

        /// <summary>
        /// The 2020_cl value
        /// </summary>
        [System.ComponentModel.Description("The 2020_cl value")]
        _2020_cl = 10,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The gbr value
        /// </summary>
        [System.ComponentModel.Description("The gbr value")]
        gbr = 0,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The fcc value
        /// </summary>
        [System.ComponentModel.Description("The fcc value")]
        fcc = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The smpte2400m value
        /// </summary>
        [System.ComponentModel.Description("The smpte2400m value")]
        smpte2400m = 7,

        /// <summary>
        /// The ycgco value
        /// </summary>
        [System.ComponentModel.Description("The ycgco value")]
        ycgco = 8,

        /// <summary>
        /// The bt2020nc value
        /// </summary>
        [System.ComponentModel.Description("The bt2020nc value")]
        bt2020nc = 9,

        /// <summary>
        /// The bt2020c value
        /// </summary>
        [System.ComponentModel.Description("The bt2020c value")]
        bt2020c = 10,

        /// <summary>
        /// The chroma-derived-nc value
        /// </summary>
        [System.ComponentModel.Description("The chroma-derived-nc value")]
        chroma_derived_nc = 12,

        /// <summary>
        /// The chroma-derived-c value
        /// </summary>
        [System.ComponentModel.Description("The chroma-derived-c value")]
        chroma_derived_c = 13,

        /// <summary>
        /// The ictcp value
        /// </summary>
        [System.ComponentModel.Description("The ictcp value")]
        ictcp = 14,
    }

    /// <summary>
    /// Defined values for <seealso cref="min"/> option.
    /// </summary>
    public enum minEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 470bg value
        /// </summary>
        [System.ComponentModel.Description("The 470bg value")]
        _470bg = 5,

        /// <summary>
        /// The 170m value
        /// </summary>
        [System.ComponentModel.Description("The 170m value")]
        _170m = 6,

        /// <summary>
        /// The 2020_ncl value
        /// </summary>
        [System.ComponentModel.Description("The 2020_ncl value")]
        _2020_ncl = 9,

        /// <summary>
        /// The 2020_cl value
        /// </summary>
        [System.ComponentModel.Description("The 2020_cl value")]
        _2020_cl = 10,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The gbr value
        /// </summary>
        [System.ComponentModel.Description("The gbr value")]
        gbr = 0,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The fcc value
        /// </summary>
        [System.ComponentModel.Description("The fcc value")]
        fcc = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The smpte2400m value
        /// </summary>
        [System.ComponentModel.Description("The smpte2400m value")]
        smpte2400m = 7,

        /// <summary>
        /// The ycgco value
        /// </summary>
        [System.ComponentModel.Description("The ycgco value")]
        ycgco = 8,

        /// <summary>
        /// The bt2020nc value
        /// </summary>
        [System.ComponentModel.Description("The bt2020nc value")]
        bt2020nc = 9,

        /// <summary>
        /// The bt2020c value
        /// </summary>
        [System.ComponentModel.Description("The bt2020c value")]
        bt2020c = 10,

        /// <summary>
        /// The chroma-derived-nc value
        /// </summary>
        [System.ComponentModel.Description("The chroma-derived-nc value")]
        chroma_derived_nc = 12,

        /// <summary>
        /// The chroma-derived-c value
        /// </summary>
        [System.ComponentModel.Description("The chroma-derived-c value")]
        chroma_derived_c = 13,

        /// <summary>
        /// The ictcp value
        /// </summary>
        [System.ComponentModel.Description("The ictcp value")]
        ictcp = 14,
    }

    /// <summary>
    /// Defined values for <seealso cref="out_range"/> option.
    /// </summary>
    public enum out_rangeEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The limited value
        /// </summary>
        [System.ComponentModel.Description("The limited value")]
        limited = 0,

        /// <summary>
        /// The full value
        /// </summary>
        [System.ComponentModel.Description("The full value")]
        full = 1,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = -1,

        /// <summary>
        /// The tv value
        /// </summary>
        [System.ComponentModel.Description("The tv value")]
        tv = 0,

        /// <summary>
        /// The pc value
        /// </summary>
        [System.ComponentModel.Description("The pc value")]
        pc = 1,
    }

    /// <summary>
    /// Defined values for <seealso cref="p"/> option.
    /// </summary>
    public enum pEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 170m value
        /// </summary>
        [System.ComponentModel.Description("The 170m value")]
        _170m = 6,

        /// <summary>
        /// The 240m value
        /// </summary>
        [System.ComponentModel.Description("The 240m value")]
        _240m = 7,

        /// <summary>
        /// The 2020 value
        /// </summary>
        [System.ComponentModel.Description("The 2020 value")]
        _2020 = 9,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The bt470m value
        /// </summary>
        [System.ComponentModel.Description("The bt470m value")]
        bt470m = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The smpte240m value
        /// </summary>
        [System.ComponentModel.Description("The smpte240m value")]
        smpte240m = 7,

        /// <summary>
        /// The film value
        /// </summary>
        [System.ComponentModel.Description("The film value")]
        film = 8,

        /// <summary>
        /// The bt2020 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020 value")]
        bt2020 = 9,

        /// <summary>
        /// The smpte428 value
        /// </summary>
        [System.ComponentModel.Description("The smpte428 value")]
        smpte428 = 10,

        /// <summary>
        /// The smpte431 value
        /// </summary>
        [System.ComponentModel.Description("The smpte431 value")]
        smpte431 = 11,

        /// <summary>
        /// The smpte432 value
        /// </summary>
        [System.ComponentModel.Description("The smpte432 value")]
        smpte432 = 12,

        /// <summary>
        /// The jedec-p22 value
        /// </summary>
        [System.ComponentModel.Description("The jedec-p22 value")]
        jedec_p22 = 22,

        /// <summary>
        /// The ebu3213 value
        /// </summary>
        [System.ComponentModel.Description("The ebu3213 value")]
        ebu3213 = 22,
    }

    /// <summary>
    /// Defined values for <seealso cref="pin"/> option.
    /// </summary>
    public enum pinEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 170m value
        /// </summary>
        [System.ComponentModel.Description("The 170m value")]
        _170m = 6,

        /// <summary>
        /// The 240m value
        /// </summary>
        [System.ComponentModel.Description("The 240m value")]
        _240m = 7,

        /// <summary>
        /// The 2020 value
        /// </summary>
        [System.ComponentModel.Description("The 2020 value")]
        _2020 = 9,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The bt470m value
        /// </summary>
        [System.ComponentModel.Description("The bt470m value")]
        bt470m = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The smpte240m value
        /// </summary>
        [System.ComponentModel.Description("The smpte240m value")]
        smpte240m = 7,

        /// <summary>
        /// The film value
        /// </summary>
        [System.ComponentModel.Description("The film value")]
        film = 8,

        /// <summary>
        /// The bt2020 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020 value")]
        bt2020 = 9,

        /// <summary>
        /// The smpte428 value
        /// </summary>
        [System.ComponentModel.Description("The smpte428 value")]
        smpte428 = 10,

        /// <summary>
        /// The smpte431 value
        /// </summary>
        [System.ComponentModel.Description("The smpte431 value")]
        smpte431 = 11,

        /// <summary>
        /// The smpte432 value
        /// </summary>
        [System.ComponentModel.Description("The smpte432 value")]
        smpte432 = 12,

        /// <summary>
        /// The jedec-p22 value
        /// </summary>
        [System.ComponentModel.Description("The jedec-p22 value")]
        jedec_p22 = 22,

        /// <summary>
        /// The ebu3213 value
        /// </summary>
        [System.ComponentModel.Description("The ebu3213 value")]
        ebu3213 = 22,
    }

    /// <summary>
    /// Defined values for <seealso cref="primaries"/> option.
    /// </summary>
    public enum primariesEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 170m value
        /// </summary>
        [System.ComponentModel.Description("The 170m value")]
        _170m = 6,

        /// <summary>
        /// The 240m value
        /// </summary>
        [System.ComponentModel.Description("The 240m value")]
        _240m = 7,

        /// <summary>
        /// The 2020 value
        /// </summary>
        [System.ComponentModel.Description("The 2020 value")]
        _2020 = 9,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The bt470m value
        /// </summary>
        [System.ComponentModel.Description("The bt470m value")]
        bt470m = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The smpte240m value
        /// </summary>
        [System.ComponentModel.Description("The smpte240m value")]
        smpte240m = 7,

        /// <summary>
        /// The film value
        /// </summary>
        [System.ComponentModel.Description("The film value")]
        film = 8,

        /// <summary>
        /// The bt2020 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020 value")]
        bt2020 = 9,

        /// <summary>
        /// The smpte428 value
        /// </summary>
        [System.ComponentModel.Description("The smpte428 value")]
        smpte428 = 10,

        /// <summary>
        /// The smpte431 value
        /// </summary>
        [System.ComponentModel.Description("The smpte431 value")]
        smpte431 = 11,

        /// <summary>
        /// The smpte432 value
        /// </summary>
        [System.ComponentModel.Description("The smpte432 value")]
        smpte432 = 12,

        /// <summary>
        /// The jedec-p22 value
        /// </summary>
        [System.ComponentModel.Description("The jedec-p22 value")]
        jedec_p22 = 22,

        /// <summary>
        /// The ebu3213 value
        /// </summary>
        [System.ComponentModel.Description("The ebu3213 value")]
        ebu3213 = 22,
    }

    /// <summary>
    /// Defined values for <seealso cref="primariesin"/> option.
    /// </summary>
    public enum primariesinEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 170m value
        /// </summary>
        [System.ComponentModel.Description("The 170m value")]
        _170m = 6,

        /// <summary>
        /// The 240m value
        /// </summary>
        [System.ComponentModel.Description("The 240m value")]
        _240m = 7,

        /// <summary>
        /// The 2020 value
        /// </summary>
        [System.ComponentModel.Description("The 2020 value")]
        _2020 = 9,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The bt470m value
        /// </summary>
        [System.ComponentModel.Description("The bt470m value")]
        bt470m = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The smpte240m value
        /// </summary>
        [System.ComponentModel.Description("The smpte240m value")]
        smpte240m = 7,

        /// <summary>
        /// The film value
        /// </summary>
        [System.ComponentModel.Description("The film value")]
        film = 8,

        /// <summary>
        /// The bt2020 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020 value")]
        bt2020 = 9,

        /// <summary>
        /// The smpte428 value
        /// </summary>
        [System.ComponentModel.Description("The smpte428 value")]
        smpte428 = 10,

        /// <summary>
        /// The smpte431 value
        /// </summary>
        [System.ComponentModel.Description("The smpte431 value")]
        smpte431 = 11,

        /// <summary>
        /// The smpte432 value
        /// </summary>
        [System.ComponentModel.Description("The smpte432 value")]
        smpte432 = 12,

        /// <summary>
        /// The jedec-p22 value
        /// </summary>
        [System.ComponentModel.Description("The jedec-p22 value")]
        jedec_p22 = 22,

        /// <summary>
        /// The ebu3213 value
        /// </summary>
        [System.ComponentModel.Description("The ebu3213 value")]
        ebu3213 = 22,
    }

    /// <summary>
    /// Defined values for <seealso cref="r"/> option.
    /// </summary>
    public enum rEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The limited value
        /// </summary>
        [System.ComponentModel.Description("The limited value")]
        limited = 0,

        /// <summary>
        /// The full value
        /// </summary>
        [System.ComponentModel.Description("The full value")]
        full = 1,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = -1,

        /// <summary>
        /// The tv value
        /// </summary>
        [System.ComponentModel.Description("The tv value")]
        tv = 0,

        /// <summary>
        /// The pc value
        /// </summary>
        [System.ComponentModel.Description("The pc value")]
        pc = 1,
    }

    /// <summary>
    /// Defined values for <seealso cref="range"/> option.
    /// </summary>
    public enum rangeEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The limited value
        /// </summary>
        [System.ComponentModel.Description("The limited value")]
        limited = 0,

        /// <summary>
        /// The full value
        /// </summary>
        [System.ComponentModel.Description("The full value")]
        full = 1,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = -1,

        /// <summary>
        /// The tv value
        /// </summary>
        [System.ComponentModel.Description("The tv value")]
        tv = 0,

        /// <summary>
        /// The pc value
        /// </summary>
        [System.ComponentModel.Description("The pc value")]
        pc = 1,
    }

    /// <summary>
    /// Defined values for <seealso cref="rangein"/> option.
    /// </summary>
    public enum rangeinEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The limited value
        /// </summary>
        [System.ComponentModel.Description("The limited value")]
        limited = 0,

        /// <summary>
        /// The full value
        /// </summary>
        [System.ComponentModel.Description("The full value")]
        full = 1,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = -1,

        /// <summary>
        /// The tv value
        /// </summary>
        [System.ComponentModel.Description("The tv value")]
        tv = 0,

        /// <summary>
        /// The pc value
        /// </summary>
        [System.ComponentModel.Description("The pc value")]
        pc = 1,
    }

    /// <summary>
    /// Defined values for <seealso cref="rin"/> option.
    /// </summary>
    public enum rinEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The limited value
        /// </summary>
        [System.ComponentModel.Description("The limited value")]
        limited = 0,

        /// <summary>
        /// The full value
        /// </summary>
        [System.ComponentModel.Description("The full value")]
        full = 1,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = -1,

        /// <summary>
        /// The tv value
        /// </summary>
        [System.ComponentModel.Description("The tv value")]
        tv = 0,

        /// <summary>
        /// The pc value
        /// </summary>
        [System.ComponentModel.Description("The pc value")]
        pc = 1,
    }

    /// <summary>
    /// Defined values for <seealso cref="t"/> option.
    /// </summary>
    public enum tEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 601 value
        /// </summary>
        [System.ComponentModel.Description("The 601 value")]
        _601 = 6,

        /// <summary>
        /// The linear value
        /// </summary>
        [System.ComponentModel.Description("The linear value")]
        linear = 8,

        /// <summary>
        /// The 2020_10 value
        /// </summary>
        [System.ComponentModel.Description("The 2020_10 value")]
        _2020_10 = 14,

        /// <summary>
        /// The 2020_12 value
        /// </summary>
        [System.ComponentModel.Description("The 2020_12 value")]
        _2020_12 = 15,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The bt470m value
        /// </summary>
        [System.ComponentModel.Description("The bt470m value")]
        bt470m = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The log100 value
        /// </summary>
        [System.ComponentModel.Description("The log100 value")]
        log100 = 9,

        /// <summary>
        /// The log316 value
        /// </summary>
        [System.ComponentModel.Description("The log316 value")]
        log316 = 10,

        /// <summary>
        /// The bt2020-10 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020-10 value")]
        bt2020_10 = 14,

        /// <summary>
        /// The bt2020-12 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020-12 value")]
        bt2020_12 = 15,

        /// <summary>
        /// The smpte2084 value
        /// </summary>
        [System.ComponentModel.Description("The smpte2084 value")]
        smpte2084 = 16,

        /// <summary>
        /// The iec61966-2-4 value
        /// </summary>
        [System.ComponentModel.Description("The iec61966-2-4 value")]
        iec61966_2_4 = 11,

        /// <summary>
        /// The iec61966-2-1 value
        /// </summary>
        [System.ComponentModel.Description("The iec61966-2-1 value")]
        iec61966_2_1 = 13,

        /// <summary>
        /// The arib-std-b67 value
        /// </summary>
        [System.ComponentModel.Description("The arib-std-b67 value")]
        arib_std_b67 = 18,
    }

    /// <summary>
    /// Defined values for <seealso cref="tin"/> option.
    /// </summary>
    public enum tinEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 601 value
        /// </summary>
        [System.ComponentModel.Description("The 601 value")]
        _601 = 6,

        /// <summary>
        /// The linear value
        /// </summary>
        [System.ComponentModel.Description("The linear value")]
        linear = 8,

        /// <summary>
        /// The 2020_10 value
        /// </summary>
        [System.ComponentModel.Description("The 2020_10 value")]
        _2020_10 = 14,

        /// <summary>
        /// The 2020_12 value
        /// </summary>
        [System.ComponentModel.Description("The 2020_12 value")]
        _2020_12 = 15,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The bt470m value
        /// </summary>
        [System.ComponentModel.Description("The bt470m value")]
        bt470m = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The log100 value
        /// </summary>
        [System.ComponentModel.Description("The log100 value")]
        log100 = 9,

        /// <summary>
        /// The log316 value
        /// </summary>
        [System.ComponentModel.Description("The log316 value")]
        log316 = 10,

        /// <summary>
        /// The bt2020-10 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020-10 value")]
        bt2020_10 = 14,

        /// <summary>
        /// The bt2020-12 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020-12 value")]
        bt2020_12 = 15,

        /// <summary>
        /// The smpte2084 value
        /// </summary>
        [System.ComponentModel.Description("The smpte2084 value")]
        smpte2084 = 16,

        /// <summary>
        /// The iec61966-2-4 value
        /// </summary>
        [System.ComponentModel.Description("The iec61966-2-4 value")]
        iec61966_2_4 = 11,

        /// <summary>
        /// The iec61966-2-1 value
        /// </summary>
        [System.ComponentModel.Description("The iec61966-2-1 value")]
        iec61966_2_1 = 13,

        /// <summary>
        /// The arib-std-b67 value
        /// </summary>
        [System.ComponentModel.Description("The arib-std-b67 value")]
        arib_std_b67 = 18,
    }

    /// <summary>
    /// Defined values for <seealso cref="transfer"/> option.
    /// </summary>
    public enum transferEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 601 value
        /// </summary>
        [System.ComponentModel.Description("The 601 value")]
        _601 = 6,

        /// <summary>
        /// The linear value
        /// </summary>
        [System.ComponentModel.Description("The linear value")]
        linear = 8,

        /// <summary>
        /// The 2020_10 value
        /// </summary>
        [System.ComponentModel.Description("The 2020_10 value")]
        _2020_10 = 14,

        /// <summary>
        /// The 2020_12 value
        /// </summary>
        [System.ComponentModel.Description("The 2020_12 value")]
        _2020_12 = 15,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The bt470m value
        /// </summary>
        [System.ComponentModel.Description("The bt470m value")]
        bt470m = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The log100 value
        /// </summary>
        [System.ComponentModel.Description("The log100 value")]
        log100 = 9,

        /// <summary>
        /// The log316 value
        /// </summary>
        [System.ComponentModel.Description("The log316 value")]
        log316 = 10,

        /// <summary>
        /// The bt2020-10 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020-10 value")]
        bt2020_10 = 14,

        /// <summary>
        /// The bt2020-12 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020-12 value")]
        bt2020_12 = 15,

        /// <summary>
        /// The smpte2084 value
        /// </summary>
        [System.ComponentModel.Description("The smpte2084 value")]
        smpte2084 = 16,

        /// <summary>
        /// The iec61966-2-4 value
        /// </summary>
        [System.ComponentModel.Description("The iec61966-2-4 value")]
        iec61966_2_4 = 11,

        /// <summary>
        /// The iec61966-2-1 value
        /// </summary>
        [System.ComponentModel.Description("The iec61966-2-1 value")]
        iec61966_2_1 = 13,

        /// <summary>
        /// The arib-std-b67 value
        /// </summary>
        [System.ComponentModel.Description("The arib-std-b67 value")]
        arib_std_b67 = 18,
    }

    /// <summary>
    /// Defined values for <seealso cref="transferin"/> option.
    /// </summary>
    public enum transferinEnum
    {
        /// <summary>
        /// The input value
        /// </summary>
        [System.ComponentModel.Description("The input value")]
        input = -1,

        /// <summary>
        /// The 709 value
        /// </summary>
        [System.ComponentModel.Description("The 709 value")]
        _709 = 1,

        /// <summary>
        /// The unspecified value
        /// </summary>
        [System.ComponentModel.Description("The unspecified value")]
        unspecified = 2,

        /// <summary>
        /// The 601 value
        /// </summary>
        [System.ComponentModel.Description("The 601 value")]
        _601 = 6,

        /// <summary>
        /// The linear value
        /// </summary>
        [System.ComponentModel.Description("The linear value")]
        linear = 8,

        /// <summary>
        /// The 2020_10 value
        /// </summary>
        [System.ComponentModel.Description("The 2020_10 value")]
        _2020_10 = 14,

        /// <summary>
        /// The 2020_12 value
        /// </summary>
        [System.ComponentModel.Description("The 2020_12 value")]
        _2020_12 = 15,

        /// <summary>
        /// The unknown value
        /// </summary>
        [System.ComponentModel.Description("The unknown value")]
        unknown = 2,

        /// <summary>
        /// The bt470m value
        /// </summary>
        [System.ComponentModel.Description("The bt470m value")]
        bt470m = 4,

        /// <summary>
        /// The bt470bg value
        /// </summary>
        [System.ComponentModel.Description("The bt470bg value")]
        bt470bg = 5,

        /// <summary>
        /// The smpte170m value
        /// </summary>
        [System.ComponentModel.Description("The smpte170m value")]
        smpte170m = 6,

        /// <summary>
        /// The bt709 value
        /// </summary>
        [System.ComponentModel.Description("The bt709 value")]
        bt709 = 1,

        /// <summary>
        /// The log100 value
        /// </summary>
        [System.ComponentModel.Description("The log100 value")]
        log100 = 9,

        /// <summary>
        /// The log316 value
        /// </summary>
        [System.ComponentModel.Description("The log316 value")]
        log316 = 10,

        /// <summary>
        /// The bt2020-10 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020-10 value")]
        bt2020_10 = 14,

        /// <summary>
        /// The bt2020-12 value
        /// </summary>
        [System.ComponentModel.Description("The bt2020-12 value")]
        bt2020_12 = 15,

        /// <summary>
        /// The smpte2084 value
        /// </summary>
        [System.ComponentModel.Description("The smpte2084 value")]
        smpte2084 = 16,

        /// <summary>
        /// The iec61966-2-4 value
        /// </summary>
        [System.ComponentModel.Description("The iec61966-2-4 value")]
        iec61966_2_4 = 11,

        /// <summary>
        /// The iec61966-2-1 value
        /// </summary>
        [System.ComponentModel.Description("The iec61966-2-1 value")]
        iec61966_2_1 = 13,

        /// <summary>
        /// The arib-std-b67 value
        /// </summary>
        [System.ComponentModel.Description("The arib-std-b67 value")]
        arib_std_b67 = 18,
    }
}
