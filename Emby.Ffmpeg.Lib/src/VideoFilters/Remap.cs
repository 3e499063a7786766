/*
 * Describes the video filter keyed remap, which takes a source stream and two map streams and
 * produces one video output with slice threading on. Its format option is an integer backed by the
 * nested formatEnum, whose color = 0 and gray = 1 match the two OptionDefValue entries, so setting
 * format to gray stores 1. The fill option is a color with a null default, read and written as a
 * string.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Remap pixels</summary>
[Serializable]
public sealed class remap : VideoFilterBase
{
    /// <summary>
    /// This uses Video rather than VideoParam, and every option definition and named value below
    /// takes these flags.
    /// </summary>
    const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;
    const String ConstKey = "remap";
    const String ConstDescription = "Remap pixels";
    /// <summary>
    /// Input order is fixed: source at 0, xmap at 1 and ymap at 2, each accepting every color
    /// format.
    /// </summary>
    static readonly InputPin[] ConstInputs = [new VideoInputPin("source", 0, AllColorFormats), new VideoInputPin("xmap", 1, AllColorFormats), new VideoInputPin("ymap", 2, AllColorFormats)];
    static readonly OutputPin[] ConstOutputs = [new VideoOutputPin("default", 0, AllColorFormats)];
    /// <summary>
    /// Slice threading is the only capability enabled.
    /// </summary>
    const Boolean ConstSliceThreading = true;
    const Boolean ConstTimeline = false;
    const Boolean ConstCommands = false;

    /// <summary>Static option definitions</summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefInt("format", "set output format", 0, ConstFlags1, null, null, new[]
            {
                new OptionDefValue("color", "The color value", 0, ConstFlags1),
                new OptionDefValue("gray", "The gray value", 1, ConstFlags1)
            }),
        new OptionDefColor("fill", "set the color of the unmapped pixels", null, ConstFlags1)
    };

    /// <summary>Class constructor</summary>
    public remap() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

    /// <summary>Set output format</summary>
    [Description("Set output format")]
    [DefaultValue(0)]
    public formatEnum? format { get => (formatEnum?)Options.Int[nameof(format)]; set => Options.Int[nameof(format)] = (Int32?)value; }

    /// <summary>Set the color of the unmapped pixels</summary>
    [Description("Set the color of the unmapped pixels")]
    [DefaultValue(null)]
    public String fill { get => Options.Color[nameof(fill)]; set => Options.Color[nameof(fill)] = value; }

    /// <summary>format</summary>
    public enum formatEnum
    {
        /// <summary>The color value</summary>
        [Description("The color value")]     color = 0,

        /// <summary>The gray value</summary>
        [Description("The gray value")]     gray = 1
    }
}
