/*
 * Registers the MPlayer subtitle demuxer under the key mpsub, with the extension sub and no
 * options, by forwarding these static values to the base constructor.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// MPlayer subtitles
  /// </summary>
  [Serializable]
  public sealed class mpsub : DemuxerBase
  {
    #region Private fields...

    private const string ConstKey = @"mpsub";
    private const string ConstDescription = @"MPlayer subtitles";
    /// <summary>
    /// The listed extension is sub, not the key mpsub, so the file suffix and the demuxer key
    /// differ here.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[1] {@"sub"};

    #endregion

    public mpsub() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
