/*
 * Describes the ivr demuxer for IVR (Internet Video Recording) input with one extension and no
 * options. The constructor gives DemuxerBase the key, the description, the extension list and an
 * empty option definition collection.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// ivr
  /// </summary>
  [Serializable]
  public sealed class ivr : DemuxerBase
  {
    #region Constants

    private const string ConstKey = "ivr";
    private const string ConstDescription = "IVR (Internet Video Recording)";

    /// <summary>
    /// The single extension, ivr, equals the key.
    /// </summary>
    private static readonly string[] ConstExtensions = {"ivr"};

    #endregion

    #region Constructors

    /// <summary>
    /// ivr
    /// </summary>
    public ivr() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions) { }

    #endregion

    #region Defaults

    /// <summary>
    /// The option definitions for this class
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion
  }
}
