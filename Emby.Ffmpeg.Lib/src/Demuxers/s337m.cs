/*
 * Registers a demuxer keyed "s337m", described as SMPTE 337M, that declares no file extensions and
 * no options.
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
  /// SMPTE 337M
  /// </summary>
  [Serializable]
  public sealed class s337m : DemuxerBase
  {
    #region Fields

    private const string ConstKey = "s337m";
    private const string ConstDescription = "SMPTE 337M";

    private static readonly string[] ConstExtensions =
    {
    };

    #endregion Fields

    #region Constructors

    public s337m() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Empty collection: with no definitions there are no option properties, and the base gets only
    /// the key, the description and two empty collections.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion Properties

    #region Options
    #endregion Options
  }
}
