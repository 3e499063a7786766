/*
 * Declares the mpegtsraw demuxer with three options. resync_size and compute_pcr are plain
 * decoding options, while ts_packetsize is also flagged Export and ReadOnly. Each property casts
 * Options to BaseOptions and uses the Int or Bool table keyed by the option name. The key strings
 * in the definitions and in the accessors must therefore agree.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
// ReSharper disable InconsistentNaming

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// raw MPEG-TS (MPEG-2 Transport Stream)
  /// </summary>
  [Serializable]
  public sealed class RawMpegTsDemuxer : DemuxerBase
  {
    #region Private fields...

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding; // 2
    /// <summary>
    /// Combines Decoding, Export and ReadOnly; the ts_packetsize definition uses this same
    /// combination inline.
    /// </summary>
    private const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding | AvOptionFlags.Export | AvOptionFlags.ReadOnly; // 194
    private const string ConstKey = @"mpegtsraw";
    private const string ConstDescription = @"raw MPEG-TS (MPEG-2 Transport Stream)";
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    public RawMpegTsDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #region Public properties...

    /// <summary>
    /// Gets the option definitions.
    /// </summary>
    /// <value>
    /// The option definitions.
    /// </value>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
      new OptionDefInt(key: @"resync_size", description: @"set size limit for looking up a new synchronization", defaultValue: 65536, flags: AvOptionFlags.Decoding, @min: 0, max: 2147483647),
      new OptionDefBool(key: @"compute_pcr", description: @"compute exact PCR for each transport stream packet", defaultValue: false, defaultValueText: @"False", flags: AvOptionFlags.Decoding),
      new OptionDefInt(key: @"ts_packetsize", description: @"output option carrying the raw packet size", defaultValue: 0, flags: AvOptionFlags.Decoding | AvOptionFlags.Export | AvOptionFlags.ReadOnly, @min: 0, max: 0)
    };

    #endregion

    #region Public options...

    /// <summary>Options: --resync_size</summary>
    [Description("Set size limit for looking up a new synchronization")]
    [DefaultValue(65536)]
    public int? resync_size {
      // The definition gives resync_size a range of 0 to int.MaxValue (2147483647) and a default
      // of 65536. This accessor performs no range check of its own before storing.
      get => ((BaseOptions)(this.Options)).Int[@"resync_size"];
      set => ((BaseOptions)(this.Options)).Int[@"resync_size"] = value;
    }

    /// <summary>Options: --compute_pcr</summary>
    [Description("Compute exact PCR for each transport stream packet")]
    [DefaultValue(false)]
    public bool? compute_pcr {
      // compute_pcr defaults to false in both the definition and the DefaultValue attribute, and
      // the two must be changed together.
      get => ((BaseOptions)(this.Options)).Bool[@"compute_pcr"];
      set => ((BaseOptions)(this.Options)).Bool[@"compute_pcr"] = value;
    }

    /// <summary>Options: --ts_packetsize</summary>
    [Description("Output option carrying the raw packet size")]
    [DefaultValue(0)]
    public int? ts_packetsize {
      // ts_packetsize has both min and max set to 0, and its definition marks it as an exported,
      // read-only value. The setter nevertheless writes straight into the Int table like the
      // others.
      get => ((BaseOptions)(this.Options)).Int[@"ts_packetsize"];
      set => ((BaseOptions)(this.Options)).Int[@"ts_packetsize"] = value;
    }

    #endregion
  }
}
