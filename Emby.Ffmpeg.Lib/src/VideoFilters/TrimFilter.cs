/*
 * Describes the trim video filter to the rest of the library through a fixed key and description,
 * one video pin in and one out, three capability flags and a static table of ten option
 * definitions. The constructor hands all of these to the base class. Each public property is a
 * typed view over the base Options store: it reads and writes the entry whose key is an option
 * name in that table. A key used in a property must therefore also appear in OptionDefinitions.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>
/// Wraps the "trim" filter, which keeps one continuous section of the input and drops the rest. Any
/// color format passes through.
/// </summary>
[Serializable]
public sealed class TrimFilter : VideoFilterBase
{
  /// <summary>
  /// Every option in the table below carries these same flags, marking it as a video parameter used
  /// while filtering.
  /// </summary>
  private const Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
  private const string ConstKey = "trim";
  private const string ConstDescription = "Pick one continuous section from the input, drop the rest";
  private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
  private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
  private const bool ConstSliceThreading = false;
  private const bool ConstTimeline = false;
  private const bool ConstCommands = false;

  /// <summary>
  /// The literal key and description equal ConstKey and ConstDescription, and the three false
  /// values match the slice-threading, timeline and command constants; the option table is passed
  /// so the base class knows the keys the properties index into.
  /// </summary>
  public TrimFilter() : base("trim", "Pick one continuous section from the input, drop the rest", ConstInputs, ConstOutputs, false, false, false, OptionDefinitions) { }

  /// <summary>
  /// Defaults: start, starti, end and endi default to null; the pts bounds default to long.MinValue
  /// across the full long range; duration and durationi default to 0; start_frame defaults to -1;
  /// end_frame defaults to long.MaxValue within 0 to long.MaxValue.
  /// </summary>
  public static Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new()
  {
    new Ffmpeg.Model.Options.Definitions.OptionDefDuration("start", "Timestamp of the first frame that should be passed", default(TimeSpan?), ConstFlags1, null, null),
    new Ffmpeg.Model.Options.Definitions.OptionDefDuration("starti", "Timestamp of the first frame that should be passed", default(TimeSpan?), ConstFlags1, null, null),
    new Ffmpeg.Model.Options.Definitions.OptionDefDuration("end", "Timestamp of the first frame that should be dropped again", default(TimeSpan?), ConstFlags1, null, null),
    new Ffmpeg.Model.Options.Definitions.OptionDefDuration("endi", "Timestamp of the first frame that should be dropped again", default(TimeSpan?), ConstFlags1, null, null),
    new Ffmpeg.Model.Options.Definitions.OptionDefInt64("start_pts", "Timestamp of the first frame that should be  passed", long.MinValue, ConstFlags1, long.MinValue, long.MaxValue),
    new Ffmpeg.Model.Options.Definitions.OptionDefInt64("end_pts", "Timestamp of the first frame that should be dropped again", long.MinValue, ConstFlags1, long.MinValue, long.MaxValue),
    new Ffmpeg.Model.Options.Definitions.OptionDefDuration("duration", "Maximum duration of the output", 0d, ConstFlags1, null, null),
    new Ffmpeg.Model.Options.Definitions.OptionDefDuration("durationi", "Maximum duration of the output", 0d, ConstFlags1, null, null),
    new Ffmpeg.Model.Options.Definitions.OptionDefInt64("start_frame", "Number of the first frame that should be passed to the output", -1, ConstFlags1, -1, long.MaxValue),
    new Ffmpeg.Model.Options.Definitions.OptionDefInt64("end_frame", "Number of the first frame that should be dropped again", long.MaxValue, ConstFlags1, 0, long.MaxValue)
  };

  /// <summary>
  /// There is no DefaultValue attribute here, which matches the null default in the definition.
  /// </summary>
  [Description("Timestamp of the first frame that should be passed")]
  public TimeSpan? start { get => Options.Duration["start"]; set => Options.Duration["start"] = value; }

  /// <summary>
  /// Reads and writes the "starti" entry, which is stored apart from "start" even though both share
  /// one description.
  /// </summary>
  [Description("Timestamp of the first frame that should be passed")]
  public TimeSpan? starti { get => Options.Duration["starti"]; set => Options.Duration["starti"] = value; }

  /// <summary>
  /// EndTime and EndInterval are stored under "end" and "endi". Their property names differ from
  /// those keys.
  /// </summary>
  [Description("Timestamp of the first frame that should be dropped again")]
  public TimeSpan? EndTime { get => Options.Duration["end"]; set => Options.Duration["end"] = value; }

  /// <summary>
  /// Because the key is "endi", any lookup by option key must use "endi", not this property name.
  /// </summary>
  [Description("Timestamp of the first frame that should be dropped again")]
  public TimeSpan? EndInterval { get => Options.Duration["endi"]; set => Options.Duration["endi"] = value; }

  /// <summary>
  /// -9223372036854775808 is long.MinValue, the same default and lower bound that the "start_pts"
  /// definition declares.
  /// </summary>
  [Description("Timestamp of the first frame that should be  passed")]
  [DefaultValue(-9223372036854775808L)]
  public long? start_pts { get => Options.Int64["start_pts"]; set => Options.Int64["start_pts"] = value; }

  [Description("Timestamp of the first frame that should be dropped again")]
  [DefaultValue(-9223372036854775808L)]
  public long? end_pts { get => Options.Int64["end_pts"]; set => Options.Int64["end_pts"] = value; }

  /// <summary>
  /// The 0 here corresponds to the 0d default in the "duration" definition, a zero-length duration.
  /// </summary>
  [Description("Maximum duration of the output")]
  [DefaultValue(0)]
  public TimeSpan? duration { get => Options.Duration["duration"]; set => Options.Duration["duration"] = value; }

  [Description("Maximum duration of the output")]
  [DefaultValue(0)]
  public TimeSpan? durationi { get => Options.Duration["durationi"]; set => Options.Duration["durationi"] = value; }

  /// <summary>
  /// -1 is both the default and the minimum of "start_frame", so no smaller value lies inside the
  /// declared range.
  /// </summary>
  [Description("Number of the first frame that should be passed to the output")]
  [DefaultValue(-1)]
  public long? start_frame { get => Options.Int64["start_frame"]; set => Options.Int64["start_frame"] = value; }

  /// <summary>
  /// The default long.MaxValue sits at the top of the 0 to long.MaxValue range declared for
  /// "end_frame".
  /// </summary>
  [Description("Number of the first frame that should be dropped again")]
  [DefaultValue(9223372036854775807L)]
  public long? end_frame { get => Options.Int64["end_frame"]; set => Options.Int64["end_frame"] = value; }
}
