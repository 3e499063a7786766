using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
// ReSharper disable InconsistentNaming

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// MPL2 subtitles
  /// </summary>
  [Serializable]
  public sealed class Mpl2SubtitleDemuxer : DemuxerBase
  {
    #region Private fields...

    private const string ConstKey = @"mpl2";
    private const string ConstDescription = @"MPL2 subtitles";
    /// <summary>
    /// The second entry reuses ConstKey, so renaming the key renames this extension. The first
    /// entry, "txt", is a generic extension, and size 2 must match the entry count.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[2] {@"txt", ConstKey};

    #endregion

    public Mpl2SubtitleDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
