/*
 * Describes the ircam demuxer for the Berkeley/IRCAM/CARL sound format, which registers two
 * extensions and no options. The constructor hands DemuxerBase the key, the description, the
 * extensions and an empty definition collection.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// ircam
  /// </summary>
  [Serializable]
  public sealed class ircam : DemuxerBase
  {
    #region Constants

    private const string ConstKey = "ircam";
    private const string ConstDescription = "Berkeley/IRCAM/CARL Sound Format";

    /// <summary>
    /// Lists both sf and ircam, the second one the same as the key.
    /// </summary>
    private static readonly string[] ConstExtensions = {"sf", "ircam"};

    #endregion

    #region Constructors

    /// <summary>
    /// ircam
    /// </summary>
    public ircam() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }

    #endregion

    #region Defaults

    /// <summary>
    /// The option definitions for this class
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion
  }
}
