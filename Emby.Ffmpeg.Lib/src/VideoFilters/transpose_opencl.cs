/*
 * Describes the "transpose_opencl" video filter, whose single input and output accept only nv12
 * frames, and exposes its dir and passthrough options as typed properties. The static
 * OptionDefinitions table supplies each option's default, range and named values to the base
 * constructor. The properties read and write the base Options integer store under those same
 * option names.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;

namespace Emby.Ffmpeg.Lib.VideoFilters;

[Serializable]
public sealed class transpose_opencl : VideoFilterBase
{
  private const Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
  private const string ConstKey = "transpose_opencl";
  private const string ConstDescription = "Transpose input video";
  private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, new [] { Media.Model.Enums.ColorFormats.nv12 }) };
  private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new [] { Media.Model.Enums.ColorFormats.nv12 }) };
  private const bool ConstSliceThreading = false;
  private const bool ConstTimeline = false;
  private const bool ConstCommands = false;

  public transpose_opencl() : base("transpose_opencl", "Transpose input video", ConstInputs, ConstOutputs, false, false, false, OptionDefinitions) { }

  public static Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new()
  {
    new Ffmpeg.Model.Options.Definitions.OptionDefEnum("dir", "set transpose direction", 0, ConstFlags1, 0, 3, null, new()
    {
      { 0, "cclock_flip", "rotate counter-clockwise with vertical flip", ConstFlags1 },
      { 1, "clock", "rotate clockwise", ConstFlags1 },
      { 2, "cclock", "rotate counter-clockwise", ConstFlags1 },
      { 3, "clock_flip", "rotate clockwise with vertical flip", ConstFlags1 }
    }),
    new Ffmpeg.Model.Options.Definitions.OptionDefEnum("passthrough", "do not apply transposition if the input matches the specified geometry", 0, ConstFlags1, 0, 2147483647, null, new()
    {
      { 0, "none", "always apply transposition", ConstFlags1 },
      { 2, "portrait", "preserve portrait geometry", ConstFlags1 },
      { 1, "landscape", "preserve landscape geometry", ConstFlags1 }
    })
  };

  [Description("Set transpose direction")]
  [DefaultValue(0)]
  public dirEnum? Direction { get => (dirEnum?)Options.Int["dir"]; set => Options.Int["dir"] = (int?)value; }

  [Description("Do not apply transposition if the input matches the specified geometry")]
  [DefaultValue(0)]
  public passthroughEnum? passthrough { get => (passthroughEnum?)Options.Int["passthrough"]; set => Options.Int["passthrough"] = (int?)value; }

  public enum dirEnum
  {
    [Description("Rotate counter-clockwise with vertical flip")]
    cclock_flip = 0,

    [Description("Rotate clockwise")]
    clock = 1,

    [Description("Rotate counter-clockwise")]
    cclock = 2,

    [Description("Rotate clockwise with vertical flip")]
    clock_flip = 3
  }

  /// <summary>
  /// Explicit values match the passthrough definition, so casting the stored integer gives portrait
  /// for 2 and landscape for 1 despite the member order.
  /// </summary>
  public enum passthroughEnum
  {
    [Description("Always apply transposition")]
    none = 0,

    [Description("Preserve portrait geometry")]
    portrait = 2,

    [Description("Preserve landscape geometry")]
    landscape = 1
  }
}
