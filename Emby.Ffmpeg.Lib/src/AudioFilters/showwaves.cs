using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.AudioFilters;

/// <summary>
///     Convert input audio to a video output.      <para />
///     Filter: showwaves <para />
///     Audio in, video out. <para />
///     <para />
///     Timeline: FALSE<para />
///     CommandSupport: FALSE<para />
///     Slicethreading: FALSE<para />
///     <para />
///     Properties<para />
///     size: <see cref="Size" />: video size<para />
///     s: <see cref="Size" />: video size<para />
///     mode: <see cref="modeEnum" />: mode<para />
///     point: draw a point for each sample<para />
///     line: draw a vertical line for each sample<para />
///     p2p: draw a point for each sample and a line between them<para />
///     cline: draw a centered vertical line for each sample (default 0)<para />
///     n: <see cref="int" />: how many samples to show in the same point (From: 0, To: 2147483647, Default: 0)<para />
///     rate: <see cref="Rational" />: video rate<para />
///     r: <see cref="Rational" />: video rate<para />
///     split_channels: <see cref="bool" />: draw channels separately (Default False)<para />
///     colors: <see cref="string" />: colors to use for the channels<para />
///     scale: <see cref="scaleEnum" />: amplitude scale (Default 0)<para />
///     lin: linear<para />
///     log: logarithmic<para />
///     sqrt: square root<para />
///     cbrt: cubic root<para />
///     draw: <see cref="drawEnum" />: draw mode (Default 0)<para />
///     scale: scale pixel values for each drawn sample<para />
///     full: draw every pixel for sample directly<para />
/// </summary>
[Serializable]
public sealed class showwaves : AudioFilterBase
{
    /// <summary>
    ///     <para />
    ///     Private Constants
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

    /// <summary>
    /// This is the filter name registered with the base class and the key under which the filter is
    /// identified.
    /// </summary>
    private const string ConstKey = "showwaves";
    private const string ConstDescription = "Convert input audio to a video output";
    /// <summary>
    /// These arrays are assigned only in the static constructor.
    /// </summary>
    private static readonly InputPin[] ConstInputs;
    private static readonly OutputPin[] ConstOutputs;

    /// <summary>
    ///     Implements the 'Slice threading' support.
    /// </summary>
    private const bool ConstSliceThreading = false;

    /// <summary>
    ///     Implements the 'Timeline' support.
    /// </summary>
    private const bool ConstTimeline = false;

    /// <summary>
    ///     Implements the 'Commands' support.
    /// </summary>
    private const bool ConstCommands = false;

    /// <summary>
    ///     Initializes a new instance of <see cref="showwaves" />.
    /// </summary>
    public showwaves()
        : base(
            ConstKey,
            ConstDescription,
            ConstInputs,
            ConstOutputs,
            ConstSliceThreading,
            ConstTimeline,
            ConstCommands,
            OptionDefinitions
        )
    {
    }

    /// <summary>
    ///     <para />
    ///     Public Constants
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; }

  #region size

    /// <summary>
    ///     Set video size.
    /// </summary>
    [Description("Set video size")]
    [DefaultValue(null)]
    public Size? size
    {
        // "size" and "s" are separate keys for the same setting. This property and SizeAlias each
        // read and write only their own key.
        get => Options.ImageSize["size"];
        set => Options.ImageSize["size"] = value;
    }

  #endregion size

  #region SizeAlias

    /// <summary>
    ///     Set video size.
    /// </summary>
    [Description("Set video size")]
    [DefaultValue(null)]
    public Size? SizeAlias
    {
        // This uses the short key "s", which is distinct from the "size" key used by the size
        // property.
        get => Options.ImageSize["s"];
        set => Options.ImageSize["s"] = value;
    }

  #endregion SizeAlias

  #region DisplayMode

    /// <summary>
    ///     Mode types for <see cref="DisplayMode" />
    /// </summary>
    public enum modeEnum
    {
        /// <summary>Draw a point for each sample.</summary>
        [Description("Draw a point for each sample")]
        point = 0,

        /// <summary>Draw a vertical line for each sample.</summary>
        [Description("Draw a line for each sample")]
        line = 1,

        /// <summary>Draw a point for each sample and a line between them.</summary>
        [Description("Draw a line between samples")]
        p2p = 2,

        /// <summary>Draw a centered vertical line for each sample (default 0).</summary>
        [Description("Draw a centered line for each sample")]
        cline = 3,
    }

    /// <summary>
    ///     Select display mode.
    /// </summary>
    [Description("Select display mode")]
    [DefaultValue((int)modeEnum.point)]
    public modeEnum? DisplayMode
    {
        // The enum values 0 to 3 must stay equal to the integers in the mode definition. A null
        // option gives a null mode.
        get => (modeEnum?)Options.Int["mode"];
        // The cast does not check the range, so a value outside 0 to 3 is stored as it is. The
        // permitted range is declared only in the option definition.
        set => Options.Int["mode"] = (int?)value;
    }

  #endregion DisplayMode

  #region PointSampleCount

    /// <summary>
    ///     Set how many samples to show in the same point.
    /// </summary>
    [Description("Set how many samples to show in the same point")]
    [DefaultValue(0)]
    public int? PointSampleCount
    {
        // This accepts 0 up to int.MaxValue (2147483647). The default is 0.
        get => Options.Int["n"];
        set => Options.Int["n"] = value;
    }

  #endregion PointSampleCount

  #region rate

    /// <summary>
    ///     Set video rate.
    /// </summary>
    [Description("Set video rate")]
    [DefaultValue(null)]
    public Rational? rate
    {
        // "rate" and "r" are stored under separate keys. Setting one through this class leaves the
        // other unchanged.
        get => Options.VideoRate["rate"];
        set => Options.VideoRate["rate"] = value;
    }

  #endregion rate

  #region RateAlias

    /// <summary>
    ///     Set video rate.
    /// </summary>
    [Description("Set video rate")]
    [DefaultValue(null)]
    public Rational? RateAlias
    {
        // This is the short key, distinct from "rate". Null means the option is unset.
        get => Options.VideoRate["r"];
        set => Options.VideoRate["r"] = value;
    }

  #endregion RateAlias

  #region split_channels

    /// <summary>
    ///     Draw channels separately.
    /// </summary>
    [Description("Draw channels separately")]
    [DefaultValue(false)]
    public bool? split_channels
    {
        // The definition gives false as the default, with "False" as its text form.
        get => Options.Bool["split_channels"];
        set => Options.Bool["split_channels"] = value;
    }

  #endregion split_channels

  #region colors

    /// <summary>
    ///     Set channels colors.
    /// </summary>
    [Description("Set channels colors")]
    [DefaultValue(null)]
    public string colors
    {
        // Null is the declared default. The string is passed on as it is, with no parsing here.
        get => Options.String["colors"];
        set => Options.String["colors"] = value;
    }

  #endregion colors

  #region scale
    
    /// <summary>
    ///     Scale types for <see cref="scale" />
    /// </summary>
    public enum scaleEnum
    {
        /// <summary>Linear.</summary>
        [Description("Linear")]
        lin = 0,

        /// <summary>Logarithmic.</summary>
        [Description("Logarithmic")]
        log = 1,

        /// <summary>Square root.</summary>
        [Description("Square root")]
        sqrt = 2,

        /// <summary>Cubic root.</summary>
        [Description("Cubic root")]
        cbrt = 3,
    }

    /// <summary>
    ///     Set amplitude scale.
    /// </summary>
    [Description("Set amplitude scale")]
    [DefaultValue((int)scaleEnum.lin)]
    public scaleEnum? scale
    {
        // The numbers in scaleEnum must match the integers in the scale definition's value list.
        get => (scaleEnum?)Options.Int["scale"];
        set => Options.Int["scale"] = (int?)value;
    }

  #endregion scale

  #region DrawMode

    /// <summary>
    ///     Draw types for <see cref="DrawMode" />
    /// </summary>
    public enum drawEnum
    {
        /// <summary>Scale pixel values for each drawn sample.</summary>
        [Description("Scale pixel values for each drawn sample")]
        scale = 0,

        /// <summary>Draw every pixel for sample directly.</summary>
        [Description("Draw every pixel for sample directly")]
        full = 1,
    }

    /// <summary>
    ///     Set draw mode.
    /// </summary>
    [Description("Set draw mode")]
    [DefaultValue((int)drawEnum.scale)]
    public drawEnum? DrawMode
    {
        // drawEnum.scale (0) and drawEnum.full (1) must match the draw definition, whose range is
        // 0 to 1.
        get => (drawEnum?)Options.Int["draw"];
        set => Options.Int["draw"] = (int?)value;
    }

  #endregion DrawMode
  /// <summary>
  ///     <para />
  ///     Static Constructor
  /// </summary>
  static showwaves()
  {
    // The static constructor fills these readonly arrays before any instance constructor passes
    // them to the base class. Only signed 16-bit samples are accepted at the single input.
    ConstInputs = new InputPin[]
    {
      new AudioInputPin(
          "default",
          0,
          new SampleFormats[]
          {
              SampleFormats.S16, //signed 16 bits
          }),
    };
    // The single output offers packed 32-bit RGBA or 8-bit gray.
    ConstOutputs = new OutputPin[]
    {
      new VideoOutputPin(
          "default",
          0,
          new[]
          {
            ColorFormats.rgba,    //Packed RGBA 8:8:8:8, 32bpp, RGBARGBA...
            ColorFormats.gray,   //Y, 8bpp
          }),
    };

    // Each key and default here must match the string the matching property uses as its Options
    // key, or that property will read and write a setting that is never defined. Enum ranges are
    // inclusive: mode 0 to 3, scale 0 to 3, draw 0 to 1.
    OptionDefCollection __attr__ = new OptionDefCollection
    {
      new OptionDefImageSize("size", "set video size", null, ConstFlags1),
      new OptionDefImageSize("s", "set video size", null, ConstFlags1),
      new OptionDefEnum("mode", "select display mode", 0, ConstFlags1, 0, 3, null, new EnumValueCollection {
                                                                 { 0, "point", "draw a point for each sample", ConstFlags1 },
                                                                 { 1, "line", "draw a line for each sample", ConstFlags1 },
                                                                 { 2, "p2p", "draw a line between samples", ConstFlags1 },
                                                                 { 3, "cline", "draw a centered line for each sample", ConstFlags1 }, }),
      new OptionDefInt("n", "set how many samples to show in the same point", 0, ConstFlags1, 0, 2147483647),
      new OptionDefVideoRate("rate", "set video rate", null, ConstFlags1),
      new OptionDefVideoRate("r", "set video rate", null, ConstFlags1),
      new OptionDefBool("split_channels", "draw channels separately", false, "False", ConstFlags1),
      new OptionDefString("colors", "set channels colors", null, ConstFlags1),
      new OptionDefEnum("scale", "set amplitude scale", 0, ConstFlags1, 0, 3, null, new EnumValueCollection {
                                                                 { 0, "lin", "linear", ConstFlags1 },
                                                                 { 1, "log", "logarithmic", ConstFlags1 },
                                                                 { 2, "sqrt", "square root", ConstFlags1 },
                                                                 { 3, "cbrt", "cubic root", ConstFlags1 }, }),
      new OptionDefEnum("draw", "set draw mode", 0, ConstFlags1, 0, 1, null, new EnumValueCollection {
                                                                 { 0, "scale", "scale pixel values for each drawn sample", ConstFlags1 },
                                                                 { 1, "full", "draw every pixel for sample directly", ConstFlags1 }, }),
    };

    // This is assigned last so the instance constructor never receives a partly filled collection.
    // The static constructor finishes before the first instance is built.
    OptionDefinitions = __attr__;
  }
}
