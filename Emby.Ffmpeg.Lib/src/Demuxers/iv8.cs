/*
 * Describes the iv8 demuxer for IndigoVision 8000 video with no options and no extensions. The
 * constructor gives DemuxerBase the key, the description, an empty extension array and an empty
 * option definition collection.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// iv8
  /// </summary>
  [Serializable]
  public sealed class iv8 : DemuxerBase
  {
    #region Constants

    private const string ConstKey = "iv8";
    private const string ConstDescription = "IndigoVision 8000 video";

    /// <summary>
    /// An empty array, not null, so no extension is registered.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    #region Constructors

    /// <summary>
    /// iv8
    /// </summary>
    public iv8() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }

    #endregion

    #region Defaults

    /// <summary>
    /// The option definitions for this class
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion
  }
}
