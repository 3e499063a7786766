#region

using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;
/// <summary>Class jpeg_pipe.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class jpeg_pipe : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "jpeg_pipe";

    /// <summary>The description.</summary>
    private const string ConstDescription = "piped jpeg sequence";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
    };

    /// <summary>The flags1.</summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="jpeg_pipe" /> class.</summary>
    public jpeg_pipe() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets or sets the frame size.</summary>
    /// <value>The frame size.</value>
    [Description("Force frame size in bytes")]
    [DefaultValue(0)]
    public int? frame_size
    {
        // The key must match the name in OptionDefinitions exactly. Its definition gives a default
        // of 0 and a range of 0 to int.MaxValue, so a negative frame size is out of range.
        get => Options.Int["frame_size"];
        set => Options.Int["frame_size"] = value;
    }

    /// <summary>Gets or sets the framerate.</summary>
    /// <value>The framerate.</value>
    [Description("Set the video framerate")]
    [DefaultValue(null)]
    public Media.Model.Types.Rational? framerate
    {
        // Stored through the video-rate table rather than as text. The definition declares no
        // default, which matches the null DefaultValue attribute.
        get => Options.VideoRate["framerate"];
        set => Options.VideoRate["framerate"] = value;
    }

    /// <summary>Gets or sets the pixel format.</summary>
    /// <value>The pixel format.</value>
    [Description("Set video pixel format")]
    public string pixel_format
    {
        // The pixel format is kept as free text. Its definition declares no default and no list of
        // allowed values.
        get => Options.String["pixel_format"];
        set => Options.String["pixel_format"] = value;
    }

    /// <summary>Gets or sets the size of the video.</summary>
    /// <value>The size of the video.</value>
    [Description("Set video size")]
    public Size? video_size
    {
        // Width and height are held together as one Size. No default is declared for it.
        get => Options.ImageSize["video_size"];
        set => Options.ImageSize["video_size"] = value;
    }

    /// <summary>Gets or sets the loop.</summary>
    /// <value>The loop.</value>
    [Description("Force loop over input file sequence")]
    [DefaultValue(false)]
    public bool? loop
    {
        // The definition gives false as the default, with "False" as its text form, in step with
        // the DefaultValue attribute.
        get => Options.Bool["loop"];
        set => Options.Bool["loop"] = value;
    }

    /// <summary>Gets or sets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefInt("frame_size", "force frame size in bytes", 0, ConstFlags1, 0, int.MaxValue),
        new OptionDefVideoRate("framerate", "set the video framerate", null, ConstFlags1),
        new OptionDefString("pixel_format", "set video pixel format", null, ConstFlags1),
        new OptionDefImageSize("video_size", "set video size", null, ConstFlags1),
        new OptionDefBool("loop", "force loop over input file sequence", false, "False", ConstFlags1)
    };
    #endregion
}
