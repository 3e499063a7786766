/*
 * Describes the ffmpeg showvolume filter to the library so it can be configured as a typed object.
 * The constructor hands the static key, description, pin layout, capability flags and
 * OptionDefinitions table to AudioFilterBase. Each public property then reads and writes the base
 * class's Options store under the same key as its entry in that table. The three enum options are
 * kept there as plain ints and cast to and from their nested enum types.
 */
#nullable disable

using System.ComponentModel;
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.AudioFilters {
  /*
  * 
  * Filter showvolume
  * Convert input audio volume to video output.
  * 
  * This filter does not support timeline.
  *
  * This filter does not support commands.
  * This filter supports 1 audio input pin(s) and 1 video output pin(s).
  *
  * This filter does not support slice threading.
  * 
  */
  [Serializable]
  public sealed class showvolume: AudioFilterBase {
    private const AvOptionFlags ConstFlags1 = Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
    private const string ConstKey = "showvolume";
    private const string ConstDescription = "Convert input audio volume to video output";
    /// <summary>
    /// One audio input at index 0 that takes only planar float samples (FLTP).
    /// </summary>
    private static readonly InputPin[] ConstInputs = [new AudioInputPin("default", 0, [SampleFormats.FLTP])];
    /// <summary>
    /// The single video output at index 0 produces rgba frames.
    /// </summary>
    private static readonly OutputPin[] ConstOutputs = [new VideoOutputPin("default", 0, [ColorFormats.rgba])];
    private const bool ConstSliceThreading = false;
    private const bool ConstTimeline = false;
    private const bool ConstCommands = false;
    /// <summary>
    /// The base constructor takes these arguments by position, and the three capability flags are
    /// all bool, so swapping them would still compile but would describe the filter wrongly.
    /// </summary>
    public showvolume(): base(
      ConstKey,
      ConstDescription,
      ConstInputs,
      ConstOutputs,
      ConstSliceThreading,
      ConstTimeline,
      ConstCommands,
      OptionDefinitions
    ) { }
    /// <summary>
    /// This static table is shared by every instance. Each entry gives key, help text, default and
    /// flags, and numeric entries add a minimum and maximum; for example "w" defaults to 400 within
    /// 80 to 8192. "rate" and "r" are separate entries with separate keys.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new() {
      new OptionDefVideoRate("rate", "set video rate", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
      new OptionDefVideoRate("r", "set video rate", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
      new OptionDefInt("b", "set border width", 1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 5),
      new OptionDefInt("w", "set channel width", 400, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 80, 8192),
      new OptionDefInt("h", "set channel height", 20, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 1, 900),
      new OptionDefDouble("f", "set fade", 0.95, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 1),
      new OptionDefString("c", "set volume color expression", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
      new OptionDefBool("t", "display channel names", true, "True", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
      new OptionDefBool("v", "display volume value", true, "True", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
      new OptionDefDouble("dm", "duration for max value display", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 9000),
      new OptionDefColor("dmc", "set color of the max value line", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
      new OptionDefEnum("o", "set orientation", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 1, null, new EnumValueCollection() {
        { 0, "h", "horizontal", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
        { 1, "v", "vertical", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
      }),
      new OptionDefInt("s", "set step size", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 5),
      new OptionDefFloat("p", "set background opacity", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 1),
      new OptionDefEnum("m", "set mode", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 1, null, new EnumValueCollection() {
        { 0, "p", "peak", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
        { 1, "r", "rms", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
      }),
      new OptionDefEnum("ds", "set display scale", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 1, null, new EnumValueCollection() {
        { 0, "lin", "linear", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
        { 1, "log", "log", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
      })
    };
    [Description("Set video rate")]
    [DefaultValue(null)]
    public Rational? rate {
      // The DefaultValue attribute matches the null default given for "rate" in OptionDefinitions.
      get { return Options.VideoRate["rate"]; }
      set { Options.VideoRate["rate"] = value; }
    }
    [Description("Set video rate")]
    [DefaultValue(null)]
    public Rational? r {
      // Uses its own key "r", so within this class setting r leaves rate untouched and the
      // reverse.
      get { return Options.VideoRate["r"]; }
      set { Options.VideoRate["r"] = value; }
    }
    [Description("Set border width")]
    [DefaultValue(1)]
    public int? b {
      // The definition limits "b" to 0 through 5, but this setter passes any value to the store
      // without clamping.
      get { return Options.Int["b"]; }
      set { Options.Int["b"] = value; }
    }
    [Description("Set channel width")]
    [DefaultValue(400)]
    public int? w {
      // The declared range is 80 to 8192 pixels with a default of 400. Nothing here rejects values
      // outside it.
      get { return Options.Int["w"]; }
      set { Options.Int["w"] = value; }
    }
    [Description("Set channel height")]
    [DefaultValue(20)]
    public int? h {
      get { return Options.Int["h"]; }
      set { Options.Int["h"] = value; }
    }
    [Description("Set fade")]
    [DefaultValue(0.95)]
    public double? f {
      // The fade definition allows 0 to 1 with a default of 0.95.
      get { return Options.Double["f"]; }
      set { Options.Double["f"] = value; }
    }
    [Description("Set volume color expression")]
    [DefaultValue(null)]
    public string c {
      // Stored as a free-form string, and this class does not parse or check the expression.
      get { return Options.String["c"]; }
      set { Options.String["c"] = value; }
    }
    [Description("Display channel names")]
    [DefaultValue(true)]
    public bool? t {
      get { return Options.Bool["t"]; }
      set { Options.Bool["t"] = value; }
    }
    [Description("Display volume value")]
    [DefaultValue(true)]
    public bool? v {
      get { return Options.Bool["v"]; }
      set { Options.Bool["v"] = value; }
    }
    [Description("Duration for max value display")]
    [DefaultValue(0)]
    public double? dm {
      // The definition allows 0 to 9000 with a default of 0.
      get { return Options.Double["dm"]; }
      set { Options.Double["dm"] = value; }
    }
    [Description("Set color of the max value line")]
    [DefaultValue(null)]
    public string dmc {
      // Stored through the Color indexer even though the property type is string.
      get { return Options.Color["dmc"]; }
      set { Options.Color["dmc"] = value; }
    }
    /// <summary>
    /// Declaration order makes h 0 and v 1, matching the values in the "o" definition. Reordering
    /// the members would swap the stored meanings.
    /// </summary>
    public enum oEnum {
      [Description("Horizontal")]
      h,
      [Description("Vertical")]
      v
    }
    [Description("Set orientation")]
    [DefaultValue(0)]
    public oEnum? o {
      // A null int stays null after the cast. An int outside 0 to 1 becomes an undefined enum
      // value without any error.
      get { return (oEnum?)Options.Int["o"]; }
      set { Options.Int["o"] = (int?)value; }
    }
    [Description("Set step size")]
    [DefaultValue(0)]
    public int? s {
      // The definition allows 0 to 5 with a default of 0.
      get { return Options.Int["s"]; }
      set { Options.Int["s"] = value; }
    }
    [Description("Set background opacity")]
    [DefaultValue(0)]
    public float? p {
      // Uses the Float indexer, unlike "f" and "dm", which are doubles. The definition allows 0 to
      // 1.
      get { return Options.Float["p"]; }
      set { Options.Float["p"] = value; }
    }
    /// <summary>
    /// p is 0 and r is 1, matching the "m" definition's values.
    /// </summary>
    public enum mEnum {
      [Description("Peak")]
      p,
      [Description("Rms")]
      r
    }
    [Description("Set mode")]
    [DefaultValue(0)]
    public mEnum? m {
      // Converted the same way as o, so null stays null and no range check happens here.
      get { return (mEnum?)Options.Int["m"]; }
      set { Options.Int["m"] = (int?)value; }
    }
    /// <summary>
    /// lin is 0 and log is 1, matching the "ds" definition's values.
    /// </summary>
    public enum dsEnum {
      [Description("Linear")]
      lin,
      [Description("Log")]
      log
    }
    [Description("Set display scale")]
    [DefaultValue(0)]
    public dsEnum? ds {
      // Stored as an int under "ds" and cast to dsEnum on read.
      get { return (dsEnum?)Options.Int["ds"]; }
      set { Options.Int["ds"] = (int?)value; }
    }
  }
}
