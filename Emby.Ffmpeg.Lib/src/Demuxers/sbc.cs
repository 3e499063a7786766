/*
 * Describes a demuxer keyed "sbc" for raw SBC audio. It registers two extensions and one decoding
 * option, raw_packet_size, which the raw_packet_size property reads and writes in the inherited
 * Options store.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// raw SBC (low-complexity subband codec)
  /// </summary>
  [Serializable]
  public sealed class sbc : DemuxerBase
  {
    #region Fields

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
    private const string ConstKey = "sbc";
    private const string ConstDescription = "raw SBC (low-complexity subband codec)";

    /// <summary>
    /// The first extension is ConstKey, so renaming the key also changes this extension; "msbc" is
    /// fixed.
    /// </summary>
    private static readonly string[] ConstExtensions =
    {
            ConstKey, "msbc"
    };

    #endregion Fields

    #region Constructors

    public sbc() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Its lower bound argument is 1 rather than the 0 used elsewhere, while the default, 1024,
    /// matches the [DefaultValue] below.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
    {
            new OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue),
        };

    #endregion Properties

    #region Options

    /// <summary>
    /// The raw_packet_size
    /// </summary>
    [Description("The raw_packet_size")]
    [DefaultValue(1024)]
    public int? raw_packet_size
    {
      // nameof ties the key to the definition name "raw_packet_size".
      get { return Options.Int[nameof(raw_packet_size)]; }
      set { Options.Int[nameof(raw_packet_size)] = value; }
    }

    #endregion Options
  }
}
