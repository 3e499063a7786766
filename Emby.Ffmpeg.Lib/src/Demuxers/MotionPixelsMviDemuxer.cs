using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// Motion Pixels MVI
  /// </summary>
  [Serializable]
  public sealed class MotionPixelsMviDemuxer : DemuxerBase
  {
    #region Private fields...

    private const string ConstKey = @"mvi";
    private const string ConstDescription = @"Motion Pixels MVI";
    /// <summary>
    /// The key and the extension are both "mvi" but are written separately, so changing one does
    /// not change the other.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[1] {@"mvi"};

    #endregion

    public MotionPixelsMviDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
