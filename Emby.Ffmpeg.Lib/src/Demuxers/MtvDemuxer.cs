using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
// ReSharper disable InconsistentNaming

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// MTV
  /// </summary>
  [Serializable]
  public sealed class MtvDemuxer : DemuxerBase
  {
    #region Private fields...

    private const string ConstKey = @"mtv";
    private const string ConstDescription = @"MTV";
    /// <summary>
    /// No extension is listed; an empty array is passed rather than null.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    /// <summary>
    /// Every instance receives the same static option collection, which is empty.
    /// </summary>
    public MtvDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
