/*
 * Declares the mp3 demuxer, which covers both MPEG audio layer 2 and layer 3. It has one decoding
 * boolean, usetoc, which is off by default. The usetoc property stores its value in the Bool table
 * of Options under the key usetoc.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// MP2/3 (MPEG audio layer 2/3)
  /// </summary>
  [Serializable]
  public sealed class Mp3Demuxer : DemuxerBase
  {
    #region Private fields...

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding; // 2
    private const string ConstKey = @"mp3";
    private const string ConstDescription = @"MP2/3 (MPEG audio layer 2/3)";
    /// <summary>
    /// There are four extensions, and ConstKey supplies the second entry, so renaming the key would
    /// also change the mp3 extension in this list.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[4] {@"mp2", ConstKey, @"m2a", @"mpa"};

    #endregion

    public Mp3Demuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #region Public properties...

    /// <summary>
    /// Gets the option definitions.
    /// </summary>
    /// <value>
    /// The option definitions.
    /// </value>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
      new OptionDefBool(key: @"usetoc", description: @"use table of contents", defaultValue: false, defaultValueText: @"False", flags: AvOptionFlags.Decoding)
    };

    #endregion

    #region Public options...

    /// <summary>Options: --usetoc</summary>
    [Description("Use table of contents")]
    [DefaultValue(false)]
    public bool? usetoc {
      // The property type is bool?, which leaves room for an unset value. The DefaultValue(false)
      // attribute repeats the definition's default and has to be kept in step with it by hand.
      get => ((BaseOptions)(this.Options)).Bool[@"usetoc"];
      set => ((BaseOptions)(this.Options)).Bool[@"usetoc"] = value;
    }

    #endregion
  }
}
