/*
 * Describes the stereo3d video filter to the rest of the library: its name, a one-line
 * description, a single video input and output pin, its threading, timeline and command
 * capabilities, and two enumerated options that choose the stereoscopic layout read and written.
 * The static constructor builds the option table once and stores it in OptionDefinitions. Every
 * instance constructor then hands that same table to VideoFilterBase together with the constant
 * metadata. Per-instance values are reached through the base class's Options store. InputFormat
 * and OutputFormat are typed views over its integer entries "in" and "out", converting between
 * nullable ints and the nested enums with plain casts that check no range.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
  using System;
  using System.ComponentModel;

  using Emby.Ffmpeg.Model.Enums;
  using Emby.Ffmpeg.Model.Features.Filters;
  using Emby.Ffmpeg.Model.Features.Filters.Pins;
  using Emby.Ffmpeg.Model.Options.Collections;
  using Emby.Ffmpeg.Model.Options.Definitions;
  using Emby.Ffmpeg.Model.Options.Indexers;
  using Emby.Media.Model.Enums;

  /// <summary>
  /// The fields declared here are all constants or static, so an instance adds no fields of its
  /// own; its option values are reached through the inherited Options.
  /// </summary>
  [Serializable]
  public sealed class stereo3d : VideoFilterBase
  {
    #region Constants and fields

    /// <summary>
    /// Video plus Filtering, the same flag pair given inline to both option definitions and to
    /// every enumerated value below.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

    /// <summary>
    ///   The constant key.
    /// </summary>
    private const string ConstKey = "stereo3d";

    /// <summary>
    /// Handed to the base constructor right after ConstKey, in the order the base parameters
    /// expect.
    /// </summary>
    private const string ConstDescription = "Convert video stereoscopic 3D view";

    /// <summary>
    /// One input pin named "default" at index 0 that lists NV12 and YUV420P; the output pin below
    /// lists the same two formats in the same order.
    /// </summary>
    private static readonly InputPin[] ConstInputs = new InputPin[]
                                                     {
                                                       new VideoInputPin(
                                                         "default",
                                                         0,
                                                         new[]
                                                         {
                                                           ColorFormats.NV12,
                                                           ColorFormats.YUV420P
                                                         })
                                                     };

    /// <summary>
    /// Mirrors the input pin: the single output is also "default" at index 0 with NV12 and YUV420P.
    /// </summary>
    private static readonly OutputPin[] ConstOutputs = new OutputPin[]
                                                       {
                                                         new VideoOutputPin(
                                                           "default",
                                                           0,
                                                           new[]
                                                           {
                                                             ColorFormats.NV12,
                                                             ColorFormats.YUV420P
                                                           })
                                                       };

    /// <summary>
    /// Passed to the base as the slice-threading capability, which is true for this filter.
    /// </summary>
    private const bool ConstSliceThreading = true;

    /// <summary>
    /// Timeline capability passed to the base; false here.
    /// </summary>
    private const bool ConstTimeline = false;

    /// <summary>
    /// Command capability passed to the base; false here.
    /// </summary>
    private const bool ConstCommands = false;

    #endregion

    #region Constructors

    /// <summary>
    /// Every instance passes the same constants and the shared OptionDefinitions collection to
    /// VideoFilterBase. The language runs the static constructor before the first instance is
    /// built, so OptionDefinitions already holds both options when it is read here.
    /// </summary>
    public stereo3d()
      : base(
        ConstKey,
        ConstDescription,
        ConstInputs,
        ConstOutputs,
        ConstSliceThreading,
        ConstTimeline,
        ConstCommands,
        OptionDefinitions)
    {
    }

    /// <summary>
    /// Builds the "in" and "out" definitions in that order and only then assigns OptionDefinitions,
    /// so the property never exposes a collection holding just one of them.
    /// </summary>
    static stereo3d()
    {
      // The "in" definition that follows uses default 18, listed as "sbsl" (side by side, left
      // first), matching DefaultValue(18) on InputFormat. The two numbers after the flags, 16 and
      // 32, bracket every listed value, which runs from 16 to 31. Several entries share a number,
      // such as 24 for both "ab2l" and "tb2l", so two option strings map to one stored value.
      var options = new OptionDefCollection();

      /* Options */

      options.Add(new OptionDefEnum(
                    "in",
                    "set input format",
                    18,
                    AvOptionFlags.Video | AvOptionFlags.Filtering,
                    16,
                    32,
                    null,
                    new EnumValueCollection
                    {
                      { 24, "ab2l", "above below half height left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 24, "tb2l", "above below half height left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 25, "ab2r", "above below half height right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 25, "tb2r", "above below half height right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 22, "abl", "above below left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 22, "tbl", "above below left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 23, "abr", "above below right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 23, "tbr", "above below right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 26, "al", "alternating frames left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 27, "ar", "alternating frames right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      {
                        20, "sbs2l", "side by side half width left first",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        21, "sbs2r", "side by side half width right first",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      { 18, "sbsl", "side by side left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 19, "sbsr", "side by side right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 16, "irl", "interleave rows left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 17, "irr", "interleave rows right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 30, "icl", "interleave columns left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 31, "icr", "interleave columns right first", AvOptionFlags.Video | AvOptionFlags.Filtering }
                    }));

      // The "out" definition uses default 3, listed as "arcd" (anaglyph red cyan dubois), matching
      // DefaultValue(3) on OutputFormat. Its bounds, 0 and 32, span every listed value from "arcg"
      // at 0 to "hdmi" at 32. Unlike "in", this table also carries anaglyph, mono, checkerboard
      // and HDMI layouts, numbered 0 to 15, 28, 29 and 32.
      options.Add(new OptionDefEnum(
                    "out",
                    "set output format",
                    3,
                    AvOptionFlags.Video | AvOptionFlags.Filtering,
                    0,
                    32,
                    null,
                    new EnumValueCollection
                    {
                      { 24, "ab2l", "above below half height left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 24, "tb2l", "above below half height left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 25, "ab2r", "above below half height right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 25, "tb2r", "above below half height right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 22, "abl", "above below left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 22, "tbl", "above below left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 23, "abr", "above below right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 23, "tbr", "above below right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      {
                        6, "agmc", "anaglyph green magenta color",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        7, "agmd", "anaglyph green magenta dubois",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        4, "agmg", "anaglyph green magenta gray",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        5, "agmh", "anaglyph green magenta half color",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      { 26, "al", "alternating frames left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 27, "ar", "alternating frames right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      {
                        12, "arbg", "anaglyph red blue gray",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        2, "arcc", "anaglyph red cyan color",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        3, "arcd", "anaglyph red cyan dubois",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        0, "arcg", "anaglyph red cyan gray",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        1, "arch", "anaglyph red cyan half color",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        13, "argg", "anaglyph red green gray",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        10, "aybc", "anaglyph yellow blue color",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        11, "aybd", "anaglyph yellow blue dubois",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        8, "aybg", "anaglyph yellow blue gray",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        9, "aybh", "anaglyph yellow blue half color",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      { 16, "irl", "interleave rows left first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 17, "irr", "interleave rows right first", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 14, "ml", "mono left", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      { 15, "mr", "mono right", AvOptionFlags.Video | AvOptionFlags.Filtering },
                      {
                        20, "sbs2l", "side by side half width left first",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        21, "sbs2r", "side by side half width right first",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        18, "sbsl", "side by side left first",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        19, "sbsr", "side by side right first",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        28, "chl", "checkerboard left first",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        29, "chr", "checkerboard right first",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        30, "icl", "interleave columns left first",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      {
                        31, "icr", "interleave columns right first",
                        AvOptionFlags.Video | AvOptionFlags.Filtering
                      },
                      { 32, "hdmi", "HDMI frame pack", AvOptionFlags.Video | AvOptionFlags.Filtering }
                    }));

      // Assigned only after both Add calls, so the collection every instance passes to the base
      // contains both options.
      OptionDefinitions = options;
    }

    #endregion

    #region Properties

    /// <summary>
    /// A static getter-only property, so only the static constructor can assign it, and the same
    /// collection object is passed to the base by every instance.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; }

    /// <summary>
    /// Typed access to the "in" entry. The DefaultValue of 18 mirrors the default in the "in"
    /// definition, which inEnum names SideBySideLeft.
    /// </summary>
    [Description("Set input format")]
    [DefaultValue(18)]
    public inEnum? InputFormat
    {
      get
      {
        // Reads the integer stored under "in" and casts it to inEnum?. Null stays null, and a
        // number with no member, say 40, still converts without error and simply has no enum name.
        return (inEnum?)((IntIndexer)this.Options.Int)["in"];
      }
      // Stores the enum's underlying number. Setting TopBottomLeft writes 22, the value the "in"
      // table lists for both "abl" and "tbl". Assigning null passes null to the indexer.
      set
      {
        ((IntIndexer)this.Options.Int)["in"] = (int?)value;
      }
    }

    /// <summary>
    /// Same pattern for "out". DefaultValue(3) mirrors the "out" definition's default, which
    /// outEnum names arcd.
    /// </summary>
    [Description("Set output format")]
    [DefaultValue(3)]
    public outEnum? OutputFormat
    {
      get
      {
        // As with InputFormat, the cast to outEnum? checks no range, so any stored integer comes
        // back as an outEnum value.
        return (outEnum?)((IntIndexer)this.Options.Int)["out"];
      }
      // Writes the numeric value; HdmiFramePack, for example, stores 32, the top of the "out"
      // bounds.
      set
      {
        ((IntIndexer)this.Options.Int)["out"] = (int?)value;
      }
    }

    #endregion

    #region Nested types

    /// <summary>
    /// Input layouts for "in", one member per entry of the "in" option table with the same numbers.
    /// Pairs such as AboveBelowHalfLeft and TopBottomHalfLeft share a value, so a value read back
    /// compares equal to either name, and Enum.ToString may return either one.
    /// </summary>
    public enum inEnum
    {
      /// <summary>
      /// 24 and 25 are the half-height above/below layouts; each has a TopBottom alias with the
      /// same number.
      /// </summary>
      [Description("Above below half height left first")]
      AboveBelowHalfLeft = 24,

      [Description("Above below half height left first")]
      TopBottomHalfLeft = 24,

      [Description("Above below half height right first")]
      AboveBelowHalfRight = 25,

      [Description("Above below half height right first")]
      TopBottomHalfRight = 25,

      /// <summary>
      /// 22 and 23 are the full-size above/below layouts, again each with a TopBottom alias.
      /// </summary>
      [Description("Above below left first")]
      AboveBelowLeft = 22,

      [Description("Above below left first")]
      TopBottomLeft = 22,

      [Description("Above below right first")]
      AboveBelowRight = 23,

      [Description("Above below right first")]
      TopBottomRight = 23,

      /// <summary>
      /// 26 and 27 are alternating frames and have no alias.
      /// </summary>
      [Description("Alternating frames left first")]
      AlternatingLeft = 26,

      [Description("Alternating frames right first")]
      AlternatingRight = 27,

      /// <summary>
      /// Side-by-side layouts use 18 to 21: 18 and 19 are full width, 20 and 21 half width.
      /// </summary>
      [Description("Side by side half width left first")]
      SideBySideHalfLeft = 20,

      [Description("Side by side half width right first")]
      SideBySideHalfRight = 21,

      [Description("Side by side left first")]
      SideBySideLeft = 18,

      [Description("Side by side right first")]
      SideBySideRight = 19,

      /// <summary>
      /// 16 and 17, interleaved rows, are the lowest numbers accepted for "in".
      /// </summary>
      [Description("Interleave rows left first")]
      InterleaveRowsLeft = 16,

      [Description("Interleave rows right first")]
      InterleaveRowsRight = 17,

      /// <summary>
      /// inEnum has no 28 or 29, so its values are 16 to 27 plus 30 and 31.
      /// </summary>
      [Description("Interleave columns left first")]
      InterleaveColumnsLeft = 30,

      [Description("Interleave columns right first")]
      InterleaveColumnsRight = 31
    }

    /// <summary>
    /// Output layouts for "out". They reuse inEnum's numbers for every layout the two share, so
    /// converting an inEnum value through int to outEnum keeps the layout. The output-only values,
    /// from 0 to 15 and 28, 29 and 32, have no inEnum member.
    /// </summary>
    public enum outEnum
    {
      [Description("Above below half height left first")]
      AboveBelowHalfLeft = 24,

      [Description("Above below half height left first")]
      TopBottomHalfLeft = 24,

      [Description("Above below half height right first")]
      AboveBelowHalfRight = 25,

      [Description("Above below half height right first")]
      TopBottomHalfRight = 25,

      [Description("Above below left first")]
      AboveBelowLeft = 22,

      [Description("Above below left first")]
      TopBottomLeft = 22,

      [Description("Above below right first")]
      AboveBelowRight = 23,

      [Description("Above below right first")]
      TopBottomRight = 23,

      /// <summary>
      /// Anaglyph values 0 to 11 come in fours per colour pair (gray, half color, color, dubois):
      /// red-cyan 0 to 3, green-magenta 4 to 7, yellow-blue 8 to 11. Red-blue and red-green have
      /// only gray, at 12 and 13.
      /// </summary>
      [Description("Anaglyph green magenta color")]
      AnaglyphGreenMagentaColor = 6,

      [Description("Anaglyph green magenta dubois")]
      agmd = 7,

      [Description("Anaglyph green magenta gray")]
      AnaglyphGreenMagentaGray = 4,

      [Description("Anaglyph green magenta half color")]
      AnaglyphGreenMagentaHalfColor = 5,

      /// <summary>
      /// Alternating frames keep 26 and 27, the same numbers as in inEnum.
      /// </summary>
      [Description("Alternating frames left first")]
      AlternatingLeft = 26,

      [Description("Alternating frames right first")]
      AlternatingRight = 27,

      [Description("Anaglyph red blue gray")]
      arbg = 12,

      [Description("Anaglyph red cyan color")]
      arcc = 2,

      [Description("Anaglyph red cyan dubois")]
      arcd = 3,

      [Description("Anaglyph red cyan gray")]
      arcg = 0,

      [Description("Anaglyph red cyan half color")]
      arch = 1,

      [Description("Anaglyph red green gray")]
      argg = 13,

      [Description("Anaglyph yellow blue color")]
      AnaglyphYellowBlueColor = 10,

      [Description("Anaglyph yellow blue dubois")]
      aybd = 11,

      [Description("Anaglyph yellow blue gray")]
      aybg = 8,

      [Description("Anaglyph yellow blue half color")]
      AnaglyphYellowBlueHalfColor = 9,

      /// <summary>
      /// Interleaved rows keep 16 and 17 as in inEnum.
      /// </summary>
      [Description("Interleave rows left first")]
      InterleaveRowsLeft = 16,

      [Description("Interleave rows right first")]
      InterleaveRowsRight = 17,

      /// <summary>
      /// 14 and 15 select a single eye's view and exist only for output.
      /// </summary>
      [Description("Mono left")]
      MonoLeft = 14,

      [Description("Mono right")]
      MonoRight = 15,

      /// <summary>
      /// Side-by-side values 18 to 21 match inEnum exactly.
      /// </summary>
      [Description("Side by side half width left first")]
      SideBySideHalfLeft = 20,

      [Description("Side by side half width right first")]
      SideBySideHalfRight = 21,

      [Description("Side by side left first")]
      SideBySideLeft = 18,

      [Description("Side by side right first")]
      SideBySideRight = 19,

      /// <summary>
      /// 28 and 29, checkerboard, exist only for output.
      /// </summary>
      [Description("Checkerboard left first")]
      CheckerboardLeft = 28,

      [Description("Checkerboard right first")]
      CheckerboardRight = 29,

      /// <summary>
      /// Interleaved columns keep 30 and 31 as in inEnum.
      /// </summary>
      [Description("Interleave columns left first")]
      InterleaveColumnsLeft = 30,

      [Description("Interleave columns right first")]
      InterleaveColumnsRight = 31,

      /// <summary>
      /// 32 is the highest number in either enum and equals the upper bound given to both option
      /// definitions.
      /// </summary>
      [Description("HDMI frame pack")]
      HdmiFramePack = 32
    }

    #endregion
  }
}
