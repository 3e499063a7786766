/*
 * Describes the ipu demuxer for raw IPU video and gives it one decoding option, raw_packet_size,
 * as a typed property backed by the base's Options.Int collection. The constructor passes
 * DemuxerBase the key, the description, the extension list and the option definitions.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// ipu
  /// </summary>
  [Serializable]
  public sealed class ipu : DemuxerBase
  {
    #region Constants

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
    private const string ConstKey = "ipu";
    private const string ConstDescription = "raw IPU Video";
    /// <summary>
    /// The key doubles as the only extension, so the list is just "ipu".
    /// </summary>
    private static readonly string[] ConstExtensions = {ConstKey};

    #endregion

    #region Constructors

    /// <summary>
    /// ipu
    /// </summary>
    public ipu() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }

    #endregion

    #region Defaults

    /// <summary>
    /// The option definitions for this class
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
      new OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue)
    };

    #endregion

    #region Options

    /// <summary>
    /// The raw_packet_size
    /// </summary>
    [DefaultValue(1024)]
    [Description("The raw_packet_size")]
    public int? raw_packet_size
    {
      // The allowed range is 1 to int.MaxValue and the default is 1024, both set by the definition
      // above under the same key.
      get => Options.Int["raw_packet_size"];
      set => Options.Int["raw_packet_size"] = value;
    }

    #endregion
  }
}
