/*
 * Registers the Konami PS2 MTAF demuxer under the key mtaf, with the single extension mtaf and no
 * tunable options. All of its data reaches the base class through the constructor.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// Konami PS2 MTAF
  /// </summary>
  [Serializable]
  public sealed class KonamiPs2MtafDemuxer : DemuxerBase
  {
    #region Private fields...

    private const string ConstKey = @"mtaf";
    private const string ConstDescription = @"Konami PS2 MTAF";
    private static readonly string[] ConstExtensions = new string[1] {@"mtaf"};

    #endregion

    /// <summary>
    /// The static OptionDefinitions initializer has already run by the time this constructor
    /// executes, so the base receives the empty collection and not null.
    /// </summary>
    public KonamiPs2MtafDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
