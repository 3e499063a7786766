/*
 * Describes the image2 sequence muxer, which covers many still-image extensions and has no MIME
 * type. A static collection of six option definitions, each flagged for encoding, is passed with
 * the fixed key and stream types to MuxerBase. The nullable properties below then read and write
 * the instance's Options using the same key strings as those definitions, so renaming a definition
 * means changing its property's key to match.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class image2 : MuxerBase
{
    /// <summary>
    /// Shared by every definition below, so each option is marked as an encoding option.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

    private const string ConstKey = "image2";
    private const string ConstDescription = "image2 sequence";

    /// <summary>
    /// Extensions are written without a leading dot, as in the other muxers' lists.
    /// </summary>
    static readonly string[] ConstExtensions = { "bmp", "dpx", "exr", "jls", "jpeg", "jpg", "jxl", "ljpg", "pam", "pbm", "pcx", "pfm", "pgm", "pgmyuv", "phm", "png", "ppm", "sgi", "tga", "tif", "tiff", "jp2", "j2c", "j2k", "xwd", "sun", "ras", "rs", "im1", "im8", "im24", "sunras", "vbn", "xbm", "xface", "pix", "y", "avif", "qoi" };
    /// <summary>
    /// No single MIME type is given for this whole list of image formats.
    /// </summary>
    private const string ConstMimeType = null;
    static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.Unknown;
    static readonly AudioMediaTypes? ConstAudioCodec = null;
    static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

    /// <summary>
    /// start_number defaults to 1 and is limited to the range 0 through int.MaxValue. protocol_opts
    /// starts as null, and its property has no DefaultValue attribute.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
            {
                new OptionDefBool("update", "continuously overwrite one file", false, "False", ConstFlags1),
                new OptionDefInt("start_number", "set first number in the sequence", 1, ConstFlags1, 0, int.MaxValue),
                new OptionDefBool("strftime", "use strftime for filename", false, "False", ConstFlags1),
                new OptionDefBool("frame_pts", "use current frame pts for filename", false, "False", ConstFlags1),
                new OptionDefBool("atomic_writing", "write files atomically (using temporary files and renames)", false, "False", ConstFlags1),
                new OptionDefString("protocol_opts", "specify protocol options for the opened files", null, ConstFlags1)
            };
        
    public image2() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    [Description("Continuously overwrite one file")]
    [DefaultValue(false)]
    public bool? update
    {
        get => Options.Bool["update"];
        set => Options.Bool["update"] = value;
    }

    /// <summary>
    /// DefaultValue(1) repeats the start_number definition's default, so keep the two in step if
    /// either changes.
    /// </summary>
    [Description("Set first number in the sequence")]
    [DefaultValue(1)]
    public int? start_number
    {
        get => Options.Int["start_number"];
        set => Options.Int["start_number"] = value;
    }

    [Description("Use strftime for filename")]
    [DefaultValue(false)]
    public bool? strftime
    {
        get => Options.Bool["strftime"];
        set => Options.Bool["strftime"] = value;
    }

    [Description("Use current frame pts for filename")]
    [DefaultValue(false)]
    public bool? frame_pts
    {
        get => Options.Bool["frame_pts"];
        set => Options.Bool["frame_pts"] = value;
    }

    [Description("Write files atomically (using temporary files and renames)")]
    [DefaultValue(false)]
    public bool? atomic_writing
    {
        get => Options.Bool["atomic_writing"];
        set => Options.Bool["atomic_writing"] = value;
    }

    [Description("Specify protocol options for the opened files")]
    public string protocol_opts
    {
        get => Options.String["protocol_opts"];
        set => Options.String["protocol_opts"] = value;
    }
}
