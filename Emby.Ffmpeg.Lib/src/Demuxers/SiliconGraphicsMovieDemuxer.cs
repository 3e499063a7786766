using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
// ReSharper disable InconsistentNaming

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// Silicon Graphics Movie
  /// </summary>
  [Serializable]
  public sealed class SiliconGraphicsMovieDemuxer : DemuxerBase
  {
    #region Private fields...

    private const string ConstKey = @"mv";
    private const string ConstDescription = @"Silicon Graphics Movie";
    /// <summary>
    /// No extension is listed; an empty array is passed rather than null.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    /// <summary>
    /// Every instance shares the one static option collection, which defines no options.
    /// </summary>
    public SiliconGraphicsMovieDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #region Public properties...

    /// <summary>
    /// Gets the option definitions.
    /// </summary>
    /// <value>
    /// The option definitions.
    /// </value>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion
  }
}
