/*
 * Registers a demuxer keyed "scd", described as Square Enix SCD, with neither extensions nor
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
  /// Square Enix SCD
  /// </summary>
  [Serializable]
  public sealed class scd : DemuxerBase
  {
    #region Fields

    private const string ConstKey = "scd";
    private const string ConstDescription = "Square Enix SCD";

    private static readonly string[] ConstExtensions =
    {
    };

    #endregion Fields

    #region Constructors

    public scd() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// With no definitions, the constructor passes only the key, the description and two empty
    /// collections to DemuxerBase.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion Properties

    #region Options
    #endregion Options
  }
}
