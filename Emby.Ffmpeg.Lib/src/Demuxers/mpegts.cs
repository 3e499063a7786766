/*
 * Declares the mpegts demuxer with seven options: resynchronisation size, teletext timestamp
 * repair, an exported packet size, PMT scanning and merging, and a cap on emitted packet size.
 * OptionDefinitions is built once in a static initializer and passed by reference to the base
 * constructor. Each public property is a typed view over the per-instance Options. It casts
 * Options to BaseOptions and indexes the Int or Bool table with the same key the matching
 * definition uses. resync_size and ts_packetsize have the same keys, ranges and defaults as in the
 * mpegtsraw demuxer.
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
  /// MPEG-TS (MPEG-2 Transport Stream)
  /// </summary>
  [Serializable]
  public sealed class mpegts : DemuxerBase
  {
    #region Private fields...

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding; // 2
    /// <summary>
    /// This is the same flag combination that the ts_packetsize definition passes inline.
    /// </summary>
    private const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding | AvOptionFlags.Export | AvOptionFlags.ReadOnly; // 194
    private const string ConstKey = @"mpegts";
    private const string ConstDescription = @"MPEG-TS (MPEG-2 Transport Stream)";
    /// <summary>
    /// The array is empty, so the demuxer lists no filename suffix.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    public mpegts() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
      new OptionDefBool(key: @"fix_teletext_pts", description: @"try to fix pts values of dvb teletext streams", defaultValue: true, defaultValueText: @"True", flags: AvOptionFlags.Decoding),
      new OptionDefInt(key: @"ts_packetsize", description: @"output option carrying the raw packet size", defaultValue: 0, flags: AvOptionFlags.Decoding | AvOptionFlags.Export | AvOptionFlags.ReadOnly, @min: 0, max: 0),
      new OptionDefBool(key: @"scan_all_pmts", description: @"scan and combine all PMTs", defaultValue: null, defaultValueText: @"auto", flags: AvOptionFlags.Decoding),
      new OptionDefBool(key: @"skip_unknown_pmt", description: @"skip PMTs for programs not advertised in the PAT", defaultValue: false, defaultValueText: @"False", flags: AvOptionFlags.Decoding),
      new OptionDefBool(key: @"merge_pmt_versions", description: @"re-use streams when PMT's version/pids change", defaultValue: false, defaultValueText: @"False", flags: AvOptionFlags.Decoding),
      new OptionDefInt(key: @"max_packet_size", description: @"maximum size of emitted packet", defaultValue: 204800, flags: AvOptionFlags.Decoding, @min: 1, max: null)
    };

    #endregion

    #region Public options...

    /// <summary>Options: --resync_size</summary>
    [Description("Set size limit for looking up a new synchronization")]
    [DefaultValue(65536)]
    public int? resync_size {
      // The range is 0 to int.MaxValue with a default of 65536, matching the resync_size option of
      // the mpegtsraw demuxer.
      get => ((BaseOptions)(this.Options)).Int[@"resync_size"];
      set => ((BaseOptions)(this.Options)).Int[@"resync_size"] = value;
    }

    /// <summary>Options: --fix_teletext_pts</summary>
    [Description("Try to fix pts values of dvb teletext streams")]
    [DefaultValue(true)]
    public bool? fix_teletext_pts {
      // This is the only option here whose default is true. The DefaultValue(true) attribute
      // repeats the definition and must be changed along with it.
      get => ((BaseOptions)(this.Options)).Bool[@"fix_teletext_pts"];
      set => ((BaseOptions)(this.Options)).Bool[@"fix_teletext_pts"] = value;
    }

    /// <summary>Options: --ts_packetsize</summary>
    [Description("Output option carrying the raw packet size")]
    [DefaultValue(0)]
    public int? ts_packetsize {
      // Both bounds are 0 and the definition is flagged Export and ReadOnly. The setter still
      // writes into the Int table without consulting those flags.
      get => ((BaseOptions)(this.Options)).Int[@"ts_packetsize"];
      set => ((BaseOptions)(this.Options)).Int[@"ts_packetsize"] = value;
    }

    /// <summary>Options: --scan_all_pmts</summary>
    [Description("Scan and combine all PMTs")]
    [DefaultValue(null)]
    public bool? scan_all_pmts {
      // The definition's default is null, shown with the text auto, and DefaultValue(null) matches
      // it. Null is therefore a distinct third state here, alongside true and false.
      get => ((BaseOptions)(this.Options)).Bool[@"scan_all_pmts"];
      set => ((BaseOptions)(this.Options)).Bool[@"scan_all_pmts"] = value;
    }

    /// <summary>Options: --skip_unknown_pmt</summary>
    [Description("Skip PMTs for programs not advertised in the PAT")]
    [DefaultValue(false)]
    public bool? skip_unknown_pmt {
      // skip_unknown_pmt is off by default. The key literal must stay identical in the definition,
      // the getter and the setter.
      get => ((BaseOptions)(this.Options)).Bool[@"skip_unknown_pmt"];
      set => ((BaseOptions)(this.Options)).Bool[@"skip_unknown_pmt"] = value;
    }

    /// <summary>Options: --merge_pmt_versions</summary>
    [Description("Re-use streams when PMT's version/pids change")]
    [DefaultValue(false)]
    public bool? merge_pmt_versions {
      // merge_pmt_versions defaults to false. Like the other accessors, it uses a literal key into
      // the Bool table, so a misspelt key is not caught at compile time.
      get => ((BaseOptions)(this.Options)).Bool[@"merge_pmt_versions"];
      set => ((BaseOptions)(this.Options)).Bool[@"merge_pmt_versions"] = value;
    }

    /// <summary>Options: --max_packet_size</summary>
    [Description("Maximum size of emitted packet")]
    [DefaultValue(204800)]
    public int? max_packet_size {
      // The minimum is 1, no maximum is given (max: null) and the default is 204800. Unlike
      // resync_size, this range excludes 0.
      get => ((BaseOptions)(this.Options)).Int[@"max_packet_size"];
      set => ((BaseOptions)(this.Options)).Int[@"max_packet_size"] = value;
    }

    #endregion
  }
}
