/*
 * Registers a demuxer keyed "sami" for the SAMI subtitle format. It lists two file extensions and
 * declares no options, so it has no option properties.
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
  /// SAMI subtitle format
  /// </summary>
  [Serializable]
  public sealed class sami : DemuxerBase
  {
    #region Fields

    private const string ConstKey = "sami";
    private const string ConstDescription = "SAMI subtitle format";

    /// <summary>
    /// Two extensions, "smi" and "sami"; the second equals the key but is written as a literal
    /// rather than by referring to ConstKey.
    /// </summary>
    private static readonly string[] ConstExtensions =
    {
        "smi", "sami"
    };

    #endregion Fields

    #region Constructors

    public sami() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion Properties

    #region Options
    #endregion Options
  }
}
