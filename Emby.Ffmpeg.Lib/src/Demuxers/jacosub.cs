/*
 * Describes the jacosub demuxer for the JACOsub subtitle format with no options and no extensions.
 * The constructor passes DemuxerBase the key, the description, an empty extension array and an
 * empty option definition collection.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// jacosub
  /// </summary>
  [Serializable]
  public sealed class jacosub : DemuxerBase
  {
    #region Constants

    private const string ConstKey = "jacosub";
    private const string ConstDescription = "JACOsub subtitle format";

    /// <summary>
    /// An empty array, not null, is passed as the extension list.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    #region Constructors

    /// <summary>
    /// jacosub
    /// </summary>
    public jacosub() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }

    #endregion

    #region Defaults

    /// <summary>
    /// The option definitions for this class
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion
  }
}
