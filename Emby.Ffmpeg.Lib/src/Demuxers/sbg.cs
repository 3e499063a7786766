/*
 * Describes a demuxer keyed "sbg" for SBaGen binaural beats scripts. It registers one extension
 * and three decoding-only integer options. Those options are declared once in a static collection
 * and handed to DemuxerBase, and each is exposed as a nullable property backed by the inherited
 * Options store.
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
  /// SBaGen binaural beats script
  /// </summary>
  [Serializable]
  public sealed class sbg : DemuxerBase
  {
    #region Fields

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
    private const string ConstKey = "sbg";
    private const string ConstDescription = "SBaGen binaural beats script";

    /// <summary>
    /// Built from ConstKey, so the single extension always equals the key "sbg".
    /// </summary>
    private static readonly string[] ConstExtensions =
    {
            ConstKey
    };

    #endregion Fields

    #region Constructors

    public sbg() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// The defaults are 0 for sample_rate, 0 for frame_size and 5000000 for max_file_size, each
    /// repeated in the matching [DefaultValue]. All three use 0 and int.MaxValue as their trailing
    /// bound arguments.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
    {
            new OptionDefInt("sample_rate", "", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("frame_size", "", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("max_file_size", "", 5000000, ConstFlags1, 0, int.MaxValue),
        };

    #endregion Properties

    #region Options

    /// <summary>
    /// The sample_rate
    /// </summary>
    [Description("The sample_rate")]
    [DefaultValue(0)]
    public int? sample_rate
    {
      // Stores the value under "sample_rate" through nameof, matching the first definition.
      get { return Options.Int[nameof(sample_rate)]; }
      set { Options.Int[nameof(sample_rate)] = value; }
    }

    /// <summary>
    /// The frame_size
    /// </summary>
    [Description("The frame_size")]
    [DefaultValue(0)]
    public int? frame_size
    {
      get { return Options.Int[nameof(frame_size)]; }
      set { Options.Int[nameof(frame_size)] = value; }
    }

    /// <summary>
    /// The max_file_size
    /// </summary>
    [Description("The max_file_size")]
    [DefaultValue(5000000)]
    public int? max_file_size
    {
      // The stored value is a nullable int, so anything above int.MaxValue cannot be represented
      // here.
      get { return Options.Int[nameof(max_file_size)]; }
      set { Options.Int[nameof(max_file_size)] = value; }
    }

    #endregion Options
  }
}
