/*
 * Describes the ipmovie demuxer for Interplay MVE input with no file extensions and no options.
 * The constructor passes DemuxerBase the key, the description, an empty extension array and an
 * empty option definition collection.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// ipmovie
  /// </summary>
  [Serializable]
  public sealed class ipmovie : DemuxerBase
  {
    #region Constants

    private const string ConstKey = "ipmovie";
    private const string ConstDescription = "Interplay MVE";

    /// <summary>
    /// An empty array, not null, is passed as the extension list.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    #region Constructors

    /// <summary>
    /// ipmovie
    /// </summary>
    public ipmovie() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }

    #endregion

    #region Defaults

    /// <summary>
    /// The option definitions for this class
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion
  }
}
