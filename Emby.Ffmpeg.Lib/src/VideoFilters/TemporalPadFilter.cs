/*
 * Describes a video filter keyed "tpad" and exposes its seven options as typed properties; it has
 * one video input and one video output, and both accept every color format. The static
 * OptionDefinitions table gives each option's name, default and flags to the base constructor.
 * Each property then reads and writes the base Options store under that same option name, so the
 * table keys and the property keys must match. Frame counts and modes use the integer store,
 * durations use the duration store and the color uses the color store.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;

namespace Emby.Ffmpeg.Lib.VideoFilters;

[Serializable]
public sealed class TemporalPadFilter : VideoFilterBase
{
  /// <summary>
  /// Flags shared by every option definition below, marking each one as a video filtering option.
  /// </summary>
  private const Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Ffmpeg.Model.Enums.AvOptionFlags.Video | Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
  private const string ConstKey = "tpad";
  private const string ConstDescription = "Temporarily pad video frames";
  private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
  private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
  private const bool ConstSliceThreading = false;
  private const bool ConstTimeline = false;
  private const bool ConstCommands = false;

  /// <summary>
  /// Passes the same key, description and pins as the constants above, with slice threading,
  /// timeline and command support all off; OptionDefinitions is a static property, so it is already
  /// built when this runs.
  /// </summary>
  public TemporalPadFilter() : base("tpad", "Temporarily pad video frames", ConstInputs, ConstOutputs, false, false, false, OptionDefinitions) { }

  public static Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new()
  {
    new Ffmpeg.Model.Options.Definitions.OptionDefInt32("start", "Set the number of frames to delay input", 0, ConstFlags1, null, null),
    new Ffmpeg.Model.Options.Definitions.OptionDefInt32("stop", "Set the number of frames to add after input finished", 0, ConstFlags1, null, null),
    new Ffmpeg.Model.Options.Definitions.OptionDefEnum("start_mode", "Set the mode of added frames to start", 0, ConstFlags1, null, null, typeof(TemporalPadFilter.start_modeEnum), new()
    {
      { 0, "add", "Add solid-color frames", ConstFlags1 },
      { 1, "clone", "Clone first/last frame", ConstFlags1 }
    }),
    new Ffmpeg.Model.Options.Definitions.OptionDefEnum("stop_mode", "Set the mode of added frames to end", 0, ConstFlags1, null, null, typeof(TemporalPadFilter.stop_modeEnum), new()
    {
      { 0, "add", "Add solid-color frames", ConstFlags1 },
      { 1, "clone", "Clone first/last frame", ConstFlags1 }
    }),
    new Ffmpeg.Model.Options.Definitions.OptionDefDuration("start_duration", "Set the duration to delay input", new TimeSpan(0, 0, 0, default, 0), ConstFlags1, null, null),
    new Ffmpeg.Model.Options.Definitions.OptionDefDuration("stop_duration", "Set the duration to pad input", new TimeSpan(0, 0, 0, default, 0), ConstFlags1, null, null),
    new Ffmpeg.Model.Options.Definitions.OptionDefColor("color", "Set the color of the added frames", null, ConstFlags1)
  };

  [Description("Set the number of frames to delay input")]
  [DefaultValue(0)]
  public int? start { get => Options.Int["start"]; set => Options.Int["start"] = value; }

  /// <summary>
  /// Named StopFrames but backed by the "stop" option, so the key string here must stay equal to
  /// the definition's name.
  /// </summary>
  [Description("Set the number of frames to add after input finished")]
  [DefaultValue(0)]
  public int? StopFrames { get => Options.Int["stop"]; set => Options.Int["stop"] = value; }

  [Description("Set the mode of added frames to start")]
  [DefaultValue(0)]
  public start_modeEnum? start_mode { get => (start_modeEnum?)Options.Int["start_mode"]; set => Options.Int["start_mode"] = (int?)value; }

  [Description("Set the mode of added frames to end")]
  [DefaultValue(0)]
  public stop_modeEnum? stop_mode { get => (stop_modeEnum?)Options.Int["stop_mode"]; set => Options.Int["stop_mode"] = (int?)value; }

  [Description("Set the duration to delay input")]
  [DefaultValue(0)]
  public TimeSpan? start_duration { get => Options.Duration["start_duration"]; set => Options.Duration["start_duration"] = value; }

  [Description("Set the duration to pad input")]
  [DefaultValue(0)]
  public TimeSpan? stop_duration { get => Options.Duration["stop_duration"]; set => Options.Duration["stop_duration"] = value; }

  [Description("Set the color of the added frames")]
  [DefaultValue(null)]
  public string color { get => Options.Color["color"]; set => Options.Color["color"] = value; }

  public enum start_modeEnum
  {
    [Description("Add solid-color frames")]
    add,

    [Description("Clone first/last frame")]
    clone
  }

  public enum stop_modeEnum
  {
    [Description("Add solid-color frames")]
    add,

    [Description("Clone first/last frame")]
    clone
  }
}
