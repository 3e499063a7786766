/*
 * Registers a demuxer keyed "sds" for the MIDI Sample Dump Standard, with a single extension equal
 * to its key and no options.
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
  /// MIDI Sample Dump Standard
  /// </summary>
  [Serializable]
  public sealed class sds : DemuxerBase
  {
    #region Fields

    private const string ConstKey = "sds";
    private const string ConstDescription = "MIDI Sample Dump Standard";

    private static readonly string[] ConstExtensions =
    {
            "sds"
    };

    #endregion Fields

    #region Constructors

    public sds() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// No definitions are declared, so the base receives the key, the description, one extension
    /// and this empty collection.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion Properties

    #region Options
    #endregion Options
  }
}
