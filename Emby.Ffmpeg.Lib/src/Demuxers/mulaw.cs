/*
 * Declares the mulaw demuxer for raw mu-law PCM with three decoding options. sample_rate defaults
 * to 44100 and channels to 1, while ch_layout is a ChannelLayouts value with no default. Each
 * property casts Options to BaseOptions and indexes its Int or ChannelLayout table by the key of
 * its definition.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// PCM mu-law
  /// </summary>
  [Serializable]
  public sealed class mulaw : DemuxerBase
  {
    #region Private fields...

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding; // 2
    private const string ConstKey = @"mulaw";
    private const string ConstDescription = @"PCM mu-law";
    /// <summary>
    /// Only the ul suffix is listed; the key mulaw is not one of the extensions.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[1] {@"ul"};

    #endregion

    public mulaw() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
      new OptionDefInt(key: @"sample_rate", description: @"", defaultValue: 44100, flags: AvOptionFlags.Decoding, @min: 0, max: 2147483647),
      new OptionDefInt(key: @"channels", description: @"", defaultValue: 1, flags: AvOptionFlags.Decoding, @min: 0, max: 2147483647),
      new OptionDefChannelLayout(key: @"ch_layout", description: null, defaultValue: null, flags: AvOptionFlags.Decoding)
    };

    #endregion

    #region Public options...

    /// <summary>Options: --sample_rate</summary>
    [Description("The sample_rate")]
    [DefaultValue(44100)]
    public int? sample_rate {
      // The range is 0 to int.MaxValue, so a sample rate of 0 is within the range as defined here.
      // The default of 44100 is repeated in the attribute.
      get => ((BaseOptions)(this.Options)).Int[@"sample_rate"];
      set => ((BaseOptions)(this.Options)).Int[@"sample_rate"] = value;
    }

    /// <summary>Options: --channels</summary>
    [Description("The channels")]
    [DefaultValue(1)]
    public int? channels {
      // channels defaults to 1 and its minimum is also 0. channels and ch_layout are stored in
      // separate tables under separate keys.
      get => ((BaseOptions)(this.Options)).Int[@"channels"];
      set => ((BaseOptions)(this.Options)).Int[@"channels"] = value;
    }

    /// <summary>Options: --ch_layout</summary>
    [Description("The ch_layout")]
    public ChannelLayouts? ch_layout {
      // This property has no DefaultValue attribute, in line with the definition, whose default
      // value and description are both null.
      get => ((BaseOptions)(this.Options)).ChannelLayout[@"ch_layout"];
      set => ((BaseOptions)(this.Options)).ChannelLayout[@"ch_layout"] = value;
    }

    #endregion
  }
}
