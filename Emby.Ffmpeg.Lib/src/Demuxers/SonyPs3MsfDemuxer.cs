using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
// ReSharper disable InconsistentNaming

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// Sony PS3 MSF
  /// </summary>
  [Serializable]
  public sealed class SonyPs3MsfDemuxer : DemuxerBase
  {
    #region Private fields...

    private const string ConstKey = @"msf";
    private const string ConstDescription = @"Sony PS3 MSF";
    /// <summary>
    /// The key and the extension are both "msf" but are written separately, so changing one does
    /// not change the other.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[1] {@"msf"};

    #endregion

    public SonyPs3MsfDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
