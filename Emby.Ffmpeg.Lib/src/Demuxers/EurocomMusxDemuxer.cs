using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
// ReSharper disable InconsistentNaming

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// Eurocom MUSX
  /// </summary>
  [Serializable]
  public sealed class EurocomMusxDemuxer : DemuxerBase
  {
    #region Private fields...

    private const string ConstKey = @"musx";
    private const string ConstDescription = @"Eurocom MUSX";
    /// <summary>
    /// The key and the extension are both "musx" but are written separately, so renaming one leaves
    /// the other as it was.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[1] {@"musx"};

    #endregion

    public EurocomMusxDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
