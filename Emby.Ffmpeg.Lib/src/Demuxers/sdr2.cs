/*
 * Registers a demuxer keyed "sdr2", described as SDR2, with one extension equal to its key and no
 * options.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// SDR2
  /// </summary>
  [Serializable]
  public sealed class sdr2 : DemuxerBase
  {
    #region Fields

    private const string ConstKey = "sdr2";
    private const string ConstDescription = "SDR2";

    private static readonly string[] ConstExtensions =
    {
            "sdr2"
    };

    #endregion Fields

    #region Constructors

    public sdr2() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Empty, so the class defines no option properties and relies entirely on DemuxerBase for its
    /// behaviour.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion Properties

    #region Options
    #endregion Options
  }
}
