/*
 * Describes a demuxer keyed "s32le" for raw signed 32-bit little-endian PCM. Apart from the byte
 * order in its key and description, it matches the big-endian variant: no extensions, and the same
 * three decoding-only options. The properties store values in the inherited Options under their
 * own names, which must stay equal to the definition names.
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
  /// PCM signed 32-bit little-endian
  /// </summary>
  [Serializable]
  public sealed class s32le : DemuxerBase
  {
    #region Fields

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
    private const string ConstKey = "s32le";
    private const string ConstDescription = "PCM signed 32-bit little-endian";

    /// <summary>
    /// No extensions are listed, so the base receives an empty array for this format.
    /// </summary>
    private static readonly string[] ConstExtensions =
    {
    };

    #endregion Fields

    #region Constructors

    public s32le() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Static and built once, before the constructor first passes it to the base. The defaults
    /// declared here (44100 for sample_rate, 1 for channels) are repeated in the [DefaultValue]
    /// attributes, and both must be changed together.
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
      // The key comes from nameof, so it follows the property name and must stay equal to
      // "sample_rate" in the definitions.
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
      get { return Options.Int[nameof(channels)]; }
      set { Options.Int[nameof(channels)] = value; }
    }

    /// <summary>
    /// The ch_layout
    /// </summary>
    [Description("The ch_layout")]
    public Media.Model.Enums.ChannelLayouts? ch_layout
    {
      get { return Options.ChannelLayout[nameof(ch_layout)]; }
      // A null value is passed straight to the ChannelLayout indexer; this property adds no
      // handling of its own.
      set { Options.ChannelLayout[nameof(ch_layout)] = value; }
    }

    #endregion Options
  }
}
