/*
 * Declares the mpegvideo demuxer with two options. framerate is a Rational? held in the VideoRate
 * table of Options with no default. raw_packet_size is an int from 1 up to int.MaxValue with a
 * default of 1024. Both properties cast Options to BaseOptions and index the table by the
 * definition key.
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
  /// raw MPEG video
  /// </summary>
  [Serializable]
  public sealed class mpegvideo : DemuxerBase
  {
    #region Private fields...

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding; // 2
    private const string ConstKey = @"mpegvideo";
    private const string ConstDescription = @"raw MPEG video";
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    public mpegvideo() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
      new OptionDefVideoRate(key: @"framerate", description: @"", defaultValue: null, flags: AvOptionFlags.Decoding),
      new OptionDefInt(key: @"raw_packet_size", description: @"", defaultValue: 1024, flags: AvOptionFlags.Decoding, @min: 1, max: 2147483647)
    };

    #endregion

    #region Public options...

    /// <summary>Options: --framerate</summary>
    [Description("The framerate")]
    [DefaultValue(null)]
    public Rational? framerate {
      // framerate uses the VideoRate table rather than Int or Bool, so the stored type follows
      // OptionDefVideoRate. Its definition default is null, matching DefaultValue(null).
      get => ((BaseOptions)(this.Options)).VideoRate[@"framerate"];
      set => ((BaseOptions)(this.Options)).VideoRate[@"framerate"] = value;
    }

    /// <summary>Options: --raw_packet_size</summary>
    [Description("The raw_packet_size")]
    [DefaultValue(1024)]
    public int? raw_packet_size {
      // raw_packet_size has a minimum of 1, so 0 falls outside its defined range. The default of
      // 1024 is repeated in the DefaultValue attribute.
      get => ((BaseOptions)(this.Options)).Int[@"raw_packet_size"];
      set => ((BaseOptions)(this.Options)).Int[@"raw_packet_size"] = value;
    }

    #endregion
  }
}
