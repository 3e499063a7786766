/*
 * Registers the Musepack SV8 demuxer under the key mpc8, separate from the mpc demuxer, with no
 * extensions and no options.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// Musepack SV8
  /// </summary>
  [Serializable]
  public sealed class MusepackSv8Demuxer : DemuxerBase
  {
    #region Private fields...

    private const string ConstKey = @"mpc8";
    private const string ConstDescription = @"Musepack SV8";
    /// <summary>
    /// The array is empty, unlike the mpc demuxer's list, so this class claims no filename suffix.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[0];

    #endregion

    public MusepackSv8Demuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
