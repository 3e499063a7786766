/*
 * Describes the single-input, single-output video filter keyed pullup, with no slice threading,
 * timeline or command support. Its static OptionDefinitions collection is empty, so its six
 * options exist only as properties over the inherited Options collection. They use short keys: jl,
 * jr, jt, jb and mp as integers, and sb as a boolean. MetricPlane converts through its nested enum
 * by casting, so setting ChromaRed stores 2 under mp, and a null value stays null in both
 * directions.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Pullup from field sequence to frames</summary>
[Serializable]
public sealed class pullup : VideoFilterBase
{
    const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
    /// <summary>
    /// This key is passed to the base constructor as the filter's name.
    /// </summary>
    const String ConstKey = "pullup";
    const String ConstDescription = "Pullup from field sequence to frames";
    /// <summary>
    /// One input and one output, each named default at index 0 and open to every color format.
    /// </summary>
    static readonly InputPin[] ConstInputs = [new VideoInputPin("default", 0, AllColorFormats)];
    static readonly OutputPin[] ConstOutputs = [new VideoOutputPin("default", 0, AllColorFormats)];
    /// <summary>
    /// All three capability flags are off, and they reach the base constructor in the order they
    /// are declared here.
    /// </summary>
    const Boolean ConstSliceThreading = false;
    const Boolean ConstTimeline = false;
    const Boolean ConstCommands = false;

    /// <summary>Static option definitions</summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    /// <summary>Class constructor</summary>
    public pullup() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

    /// <summary>Set left junk size</summary>
    [Description("Set left junk size")]
    [DefaultValue(1)]
    public Int32? JunkLeft { get => Options.Int["jl"]; set => Options.Int["jl"] = value; }

    /// <summary>Set right junk size</summary>
    [Description("Set right junk size")]
    [DefaultValue(1)]
    public Int32? JunkRight { get => Options.Int["jr"]; set => Options.Int["jr"] = value; }

    /// <summary>Set top junk size</summary>
    [Description("Set top junk size")]
    [DefaultValue(4)]
    public Int32? JunkTop { get => Options.Int["jt"]; set => Options.Int["jt"] = value; }

    /// <summary>Set bottom junk size</summary>
    [Description("Set bottom junk size")]
    [DefaultValue(4)]
    public Int32? JunkBottom { get => Options.Int["jb"]; set => Options.Int["jb"] = value; }

    /// <summary>Set strict breaks</summary>
    [Description("Set strict breaks")]
    [DefaultValue(false)]
    public Boolean? StrictBreaks { get => Options.Bool["sb"]; set => Options.Bool["sb"] = value; }

    /// <summary>Set metric plane</summary>
    [Description("Set metric plane")]
    [DefaultValue(0)]
    public mpEnum? MetricPlane { get => (mpEnum?)Options.Int["mp"]; set => Options.Int["mp"] = (Int32?)value; }

    /// <summary>mp</summary>
    public enum mpEnum
    {
        /// <summary>Luma</summary>
        [Description("Luma")]
        Luma = 0,

        /// <summary>Chroma blue</summary>
        [Description("Chroma blue")]
        ChromaBlue = 1,

        /// <summary>Chroma red</summary>
        [Description("Chroma red")]
        ChromaRed = 2,
    }
}
