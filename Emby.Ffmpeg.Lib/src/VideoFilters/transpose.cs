/*
 * Describes the transpose video filter to the rest of the library through a key, a description,
 * one video pin in and one out for every color format, capability flags and a static table of two
 * enum options, "dir" and "passthrough". Direction and passthrough cast between the nested enums
 * and the int stored under those keys in the base Options store. Each enum member's number must
 * therefore equal the value listed for the same name in the table.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>
/// Wraps the "transpose" filter for all color formats. The first true argument turns on slice
/// threading.
/// </summary>
[Serializable]
public sealed class transpose : VideoFilterBase
{
  private const Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
  private const string ConstKey = "transpose";
  private const string ConstDescription = "Transpose input video";
  private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
  private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
  private const bool ConstSliceThreading = true;
  private const bool ConstTimeline = false;
  private const bool ConstCommands = false;

  public transpose() : base("transpose", "Transpose input video", ConstInputs, ConstOutputs, true, false, false, OptionDefinitions) { }

  /// <summary>
  /// "dir" accepts 0 to 3, one value per named direction; "passthrough" declares a range up to
  /// int.MaxValue although only 0, 1 and 2 are named.
  /// </summary>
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

  /// <summary>
  /// Getting converts the stored int? to dirEnum?, and setting clock stores 1 under "dir". A C#
  /// enum cast does not check membership, so a stored value outside 0 to 3 comes back as an unnamed
  /// dirEnum.
  /// </summary>
  [Description("Set transpose direction")]
  [DefaultValue(0)]
  public dirEnum? Direction { get => (dirEnum?)Options.Int["dir"]; set => Options.Int["dir"] = (int?)value; }

  /// <summary>
  /// Setting portrait stores 2 under "passthrough", and a stored 1 reads back as landscape, because
  /// the conversion goes by number, not by declaration order.
  /// </summary>
  [Description("Do not apply transposition if the input matches the specified geometry")]
  [DefaultValue(0)]
  public passthroughEnum? passthrough { get => (passthroughEnum?)Options.Int["passthrough"]; set => Options.Int["passthrough"] = (int?)value; }

  /// <summary>
  /// The values are explicit and mirror the "dir" option values, because Direction casts the stored
  /// int straight to this enum.
  /// </summary>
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
  /// portrait is 2 and landscape is 1, matching the option table. The declaration order does not
  /// follow the numbers.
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
