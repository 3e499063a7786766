/*
 * Describes the ivf demuxer for On2 IVF input with no options and no extensions. The constructor
 * gives DemuxerBase the key, the description, an empty extension array and an empty option
 * definition collection.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// ivf
  /// </summary>
  [Serializable]
  public sealed class ivf : DemuxerBase
  {
    #region Constants

    private const string ConstKey = "ivf";
    private const string ConstDescription = "On2 IVF";

    /// <summary>
    /// An empty array, not null, so no extension is registered.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    #region Constructors

    /// <summary>
    /// ivf
    /// </summary>
    public ivf() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }

    #endregion

    #region Defaults

    /// <summary>
    /// The option definitions for this class
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion
  }
}
