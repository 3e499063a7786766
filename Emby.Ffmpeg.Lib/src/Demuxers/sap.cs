/*
 * Registers a demuxer keyed "sap", described as SAP input, with no file extensions and an empty
 * option set.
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
  /// SAP input
  /// </summary>
  [Serializable]
  public sealed class sap : DemuxerBase
  {
    #region Fields

    private const string ConstKey = "sap";
    private const string ConstDescription = "SAP input";

    private static readonly string[] ConstExtensions =
    {
    };

    #endregion Fields

    #region Constructors

    public sap() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// With no definitions, the Options region is empty and the class adds nothing beyond what
    /// DemuxerBase provides.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion Properties

    #region Options
    #endregion Options
  }
}
