/*
 * Describes the ingenient demuxer for raw Ingenient MJPEG input. It passes DemuxerBase its key,
 * its description, the single extension cgi and two decoding option definitions. The framerate and
 * raw_packet_size properties read and write the base's Options collections under the same names
 * the definitions use.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// ingenient
  /// </summary>
  [Serializable]
  public sealed class ingenient : DemuxerBase
  {
    #region Constants

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
    private const string ConstKey = "ingenient";
    private const string ConstDescription = "raw Ingenient MJPEG";
    /// <summary>
    /// One extension, cgi, which differs from the key.
    /// </summary>
    private static readonly string[] ConstExtensions = {"cgi"};

    #endregion

    #region Constructors

    /// <summary>
    /// ingenient
    /// </summary>
    public ingenient() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }

    #endregion

    #region Defaults

    /// <summary>
    /// The option definitions for this class
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
      new OptionDefVideoRate("framerate", "", null, ConstFlags1),
      new OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue)
    };

    #endregion

    #region Options

    /// <summary>
    /// The framerate
    /// </summary>
    [DefaultValue(null)]
    [Description("The framerate")]
    public Rational? framerate
    {
      // No default rate: the definition and the DefaultValue attribute both use null.
      get => Options.VideoRate["framerate"];
      set => Options.VideoRate["framerate"] = value;
    }

    /// <summary>
    /// The raw_packet_size
    /// </summary>
    [DefaultValue(1024)]
    [Description("The raw_packet_size")]
    public int? raw_packet_size
    {
      // The definition keeps raw_packet_size between 1 and int.MaxValue with 1024 as its default,
      // the value the attribute declares; the key string must match the definition name.
      get => Options.Int["raw_packet_size"];
      set => Options.Int["raw_packet_size"] = value;
    }

    #endregion
  }
}
