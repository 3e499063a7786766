/*
 * Declares the mpjpeg demuxer and its one decoding-time boolean option, strict_mime_boundary. The
 * static definition list is handed to the base constructor. The strict_mime_boundary property
 * reads and writes the per-instance value through the Bool table of Options, under the same key
 * the definition uses.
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
  /// MIME multipart JPEG
  /// </summary>
  [Serializable]
  public sealed class MimeMultipartJpegDemuxer : DemuxerBase
  {
    #region Private fields...

    /// <summary>
    /// This is the same flag value that the strict_mime_boundary definition passes inline.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding; // 2
    private const string ConstKey = @"mpjpeg";
    private const string ConstDescription = @"MIME multipart JPEG";
    /// <summary>
    /// Only the mjpg suffix is listed; the key mpjpeg itself is not among the extensions.
    /// </summary>
    private static readonly string[] ConstExtensions = new string[1] {@"mjpg"};

    #endregion

    public MimeMultipartJpegDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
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
      new OptionDefBool(key: @"strict_mime_boundary", description: @"require MIME boundaries match", defaultValue: false, defaultValueText: @"False", flags: AvOptionFlags.Decoding)
    };

    #endregion

    #region Public options...

    /// <summary>Options: --strict_mime_boundary</summary>
    [Description("Require MIME boundaries match")]
    [DefaultValue(false)]
    public bool? strict_mime_boundary {
      // Casts Options to BaseOptions, which throws InvalidCastException if Options holds another
      // type. The key string must match the definition key exactly, because nothing checks the two
      // against each other at compile time.
      get => ((BaseOptions)(this.Options)).Bool[@"strict_mime_boundary"];
      set => ((BaseOptions)(this.Options)).Bool[@"strict_mime_boundary"] = value;
    }

    #endregion
  }
}
