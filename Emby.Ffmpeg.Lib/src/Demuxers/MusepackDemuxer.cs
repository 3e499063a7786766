/*
 * Registers the Musepack demuxer under the key mpc, with the extension mpc and an empty option
 * collection, all passed straight to the base constructor.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// Musepack
  /// </summary>
  [Serializable]
  public sealed class MusepackDemuxer : DemuxerBase
  {
    #region Private fields...

    private const string ConstKey = @"mpc";
    private const string ConstDescription = @"Musepack";
    /// <summary>
    /// This holds the same text as ConstKey but as a separate literal, so changing one does not
    /// change the other.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[1] {@"mpc"};

    #endregion

    public MusepackDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
