using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
// ReSharper disable InconsistentNaming

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// MPEG-PS (MPEG-2 Program Stream)
  /// </summary>
  [Serializable]
  public sealed class MpegProgramStreamDemuxer : DemuxerBase
  {
    #region Private fields...

    private const string ConstKey = @"mpeg";
    private const string ConstDescription = @"MPEG-PS (MPEG-2 Program Stream)";
    /// <summary>
    /// No extension is listed for this format; an empty array is passed rather than null.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    /// <summary>
    /// Every instance shares the one static option collection, which defines no options.
    /// </summary>
    public MpegProgramStreamDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
