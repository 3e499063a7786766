/*
 * Describes the j2k_pipe demuxer, which reads a piped j2k image sequence and exposes five decoding
 * options as typed properties. The constructor hands DemuxerBase the key, the description, an
 * empty extension list and the static option definitions. Each property reads and writes one named
 * entry in the base's Options collections. It picks the typed collection (Int, VideoRate, String,
 * ImageSize, Bool) matching its definition, so names and types must agree between the definition
 * list and the properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// j2k_pipe
  /// </summary>
  [Serializable]
  public sealed class j2k_pipe : DemuxerBase
  {
    #region Constants

    /// <summary>
    /// Every option definition below uses this single flag, marking all of them as decoding
    /// options.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
    private const string ConstKey = "j2k_pipe";
    private const string ConstDescription = "piped j2k sequence";
    /// <summary>
    /// An empty array rather than null, so the base receives no file extensions for this format.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    #region Constructors

    /// <summary>
    /// j2k_pipe
    /// </summary>
    public j2k_pipe() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }

    #endregion

    #region Defaults

    /// <summary>
    /// The option definitions for this class
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
      new OptionDefInt("frame_size", "force frame size in bytes", 0, ConstFlags1, 0, int.MaxValue),
      new OptionDefVideoRate("framerate", "set the video framerate", null, ConstFlags1),
      new OptionDefString("pixel_format", "set video pixel format", null, ConstFlags1),
      new OptionDefImageSize("video_size", "set video size", null, ConstFlags1),
      new OptionDefBool("loop", "force loop over input file sequence", false, "False", ConstFlags1)
    };

    #endregion

    #region Options

    /// <summary>
    /// Force frame size in bytes
    /// </summary>
    [DefaultValue(0)]
    [Description("Force frame size in bytes")]
    public int? frame_size
    {
      // Uses the same key as the OptionDefInt entry, which allows 0 through int.MaxValue and
      // defaults to 0, as the DefaultValue attribute also states.
      get => Options.Int["frame_size"];
      set => Options.Int["frame_size"] = value;
    }

    /// <summary>
    /// Set the video framerate
    /// </summary>
    [DefaultValue(null)]
    [Description("Set the video framerate")]
    public Rational? framerate
    {
      // The rate goes to the VideoRate collection, e.g. 30000/1001 as a Rational; the definition
      // and the attribute both default to null.
      get => Options.VideoRate["framerate"];
      set => Options.VideoRate["framerate"] = value;
    }

    /// <summary>
    /// Set video pixel format
    /// </summary>
    [Description("Set video pixel format")]
    public string pixel_format
    {
      get => Options.String["pixel_format"];
      set => Options.String["pixel_format"] = value;
    }

    /// <summary>
    /// Set video size
    /// </summary>
    [Description("Set video size")]
    public Size? video_size
    {
      get => Options.ImageSize["video_size"];
      set => Options.ImageSize["video_size"] = value;
    }

    /// <summary>
    /// Force loop over input file sequence
    /// </summary>
    [DefaultValue(false)]
    [Description("Force loop over input file sequence")]
    public bool? loop
    {
      // Reads the Bool collection under "loop"; the definition's default is false, also given as
      // the string "False".
      get => Options.Bool["loop"];
      set => Options.Bool["loop"] = value;
    }

    #endregion
  }
}
