/*
 * Registers a demuxer keyed "sdx" for Sample Dump eXchange, with one extension matching its key
 * and no options.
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
  /// Sample Dump eXchange
  /// </summary>
  [Serializable]
  public sealed class sdx : DemuxerBase
  {
    #region Fields

    private const string ConstKey = "sdx";
    private const string ConstDescription = "Sample Dump eXchange";

    private static readonly string[] ConstExtensions =
    {
            "sdx"
    };

    #endregion Fields

    #region Constructors

    public sdx() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Empty collection: the class exposes no option properties, and every instance passes this
    /// same shared collection to the base.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion Properties

    #region Options
    #endregion Options
  }
}
