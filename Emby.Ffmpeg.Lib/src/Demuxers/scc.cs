/*
 * Registers a demuxer keyed "scc" for Scenarist Closed Captions. It has a single extension equal
 * to its key, written as a literal, and no options.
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
  /// Scenarist Closed Captions
  /// </summary>
  [Serializable]
  public sealed class scc : DemuxerBase
  {
    #region Fields

    private const string ConstKey = "scc";
    private const string ConstDescription = "Scenarist Closed Captions";

    private static readonly string[] ConstExtensions =
    {
            "scc"
    };

    #endregion Fields

    #region Constructors

    public scc() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Empty, so no option properties are exposed; the base receives the key, the description, the
    /// one-element extension array and this collection.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion Properties

    #region Options
    #endregion Options
  }
}
