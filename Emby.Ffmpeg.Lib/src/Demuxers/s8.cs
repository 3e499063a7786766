/*
 * Describes a demuxer keyed "s8" for raw signed 8-bit PCM. It is the one PCM variant here that
 * registers a file extension, "sb". Its three decoding-only options are declared once in a static
 * collection shared with DemuxerBase. Typed properties then read and write each option in the
 * inherited Options store by name.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// PCM signed 8-bit
  /// </summary>
  [Serializable]
  public sealed class s8 : DemuxerBase
  {
    #region Fields

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
    private const string ConstKey = "s8";
    private const string ConstDescription = "PCM signed 8-bit";

    /// <summary>
    /// "sb" is the only extension and differs from the key "s8", so it is written as its own
    /// literal.
    /// </summary>
    private static readonly string[] ConstExtensions =
    {
            "sb"
    };

    #endregion Fields

    #region Constructors

    public s8() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// The collection is initialized before the constructor uses it, because static initializers
    /// run before any instance is built. The sample_rate and channels entries use 0 and
    /// int.MaxValue as their trailing bound arguments.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
    {
            new OptionDefInt("sample_rate", "", 44100, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("channels", "", 1, ConstFlags1, 0, int.MaxValue),
            new OptionDefChannelLayout("ch_layout", null, null, ConstFlags1),
        };

    #endregion Properties

    #region Options

    /// <summary>
    /// The sample_rate
    /// </summary>
    [Description("The sample_rate")]
    [DefaultValue(44100)]
    public int? sample_rate
    {
      get { return Options.Int[nameof(sample_rate)]; }
      set { Options.Int[nameof(sample_rate)] = value; }
    }

    /// <summary>
    /// The channels
    /// </summary>
    [Description("The channels")]
    [DefaultValue(1)]
    public int? channels
    {
      // Stores the value under "channels", the same name as the definition whose default is 1.
      get { return Options.Int[nameof(channels)]; }
      set { Options.Int[nameof(channels)] = value; }
    }

    /// <summary>
    /// The ch_layout
    /// </summary>
    [Description("The ch_layout")]
    public Media.Model.Enums.ChannelLayouts? ch_layout
    {
      // The nullable enum is stored through the ChannelLayout indexer and has no declared default.
      get { return Options.ChannelLayout[nameof(ch_layout)]; }
      set { Options.ChannelLayout[nameof(ch_layout)] = value; }
    }

    #endregion Options
  }
}
