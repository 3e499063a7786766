/*
 * Models the "aexciter" audio filter, described as enhancing the high-frequency part of audio, as
 * a typed object built on AudioFilterBase. Static constants supply its key, one interleaved-double
 * input and output pin, its capability flags and an eight-entry option table, and the constructor
 * forwards them to the base. Each property passes straight through to the inherited Options store
 * under the matching key, so the keys in the table and in the properties must stay identical.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters;

[Serializable]
public sealed class aexciter : AudioFilterBase
{
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

    private const string ConstKey = "aexciter";
    private const string ConstDescription = "Enhance high frequency part of audio";
    /// <summary>
    /// Uses SampleFormats.DBL rather than planar DBLP, so this filter takes interleaved double
    /// samples.
    /// </summary>
    private static readonly InputPin[] ConstInputs = new InputPin[]
    {
        new AudioInputPin("default", 0, new SampleFormats[]
        {
            SampleFormats.DBL
        })
    };
    private static readonly OutputPin[] ConstOutputs = new OutputPin[]
    {
        new AudioOutputPin("default", 0, new SampleFormats[]
        {
            SampleFormats.DBL
        })
    };

#pragma warning disable IDE0051 // Remove unused private members

    private const bool ConstSliceThreading = false;
    private const bool ConstTimeline = true;
    private const bool ConstCommands = false;

#pragma warning restore IDE0051 // Remove unused private members

    /// <summary>
    /// Declared ranges: the two gains and amount run 0..64 with default 1, drive runs 0.1..10 with
    /// default 8.5, blend runs -10..10 with default 0, and freq runs 2000..12000 with default 7500.
    /// The ceil default of 9999 sits exactly on the lower bound of its 9999..20000 range.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
        new OptionDefDouble("level_in", "set level in", 1.0, ConstFlags1, 0.0, 64.0),
        new OptionDefDouble("level_out", "set level out", 1.0, ConstFlags1, 0.0, 64.0),
        new OptionDefDouble("amount", "set amount", 1.0, ConstFlags1, 0.0, 64.0),
        new OptionDefDouble("drive", "set harmonics", 8.5, ConstFlags1, 0.1, 10.0),
        new OptionDefDouble("blend", "set blend harmonics", 0.0, ConstFlags1, -10.0, 10.0),
        new OptionDefDouble("freq", "set scope", 7500.0, ConstFlags1, 2000.0, 12000.0),
        new OptionDefDouble("ceil", "set ceiling", 9999.0, ConstFlags1, 9999.0, 20000.0),
        new OptionDefBool("listen", "enable listen mode", false, "False", ConstFlags1)
    };

    public aexciter() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
    {
    }

    [Description("Set level in")]
    [DefaultValue(1)]
    public double? level_in
    {
        get => Options.Double["level_in"];
        set => Options.Double["level_in"] = value;
    }

    [Description("Set level out")]
    [DefaultValue(1)]
    public double? level_out
    {
        get => Options.Double["level_out"];
        set => Options.Double["level_out"] = value;
    }

    [Description("Set amount")]
    [DefaultValue(1)]
    public double? amount
    {
        get => Options.Double["amount"];
        set => Options.Double["amount"] = value;
    }

    /// <summary>
    /// This DefaultValue of 8.5 copies the table default, as do the other DefaultValue attributes,
    /// so a changed default must be updated in both places.
    /// </summary>
    [Description("Set harmonics")]
    [DefaultValue(8.5)]
    public double? drive
    {
        get => Options.Double["drive"];
        set => Options.Double["drive"] = value;
    }

    [Description("Set blend harmonics")]
    [DefaultValue(0)]
    public double? blend
    {
        get => Options.Double["blend"];
        set => Options.Double["blend"] = value;
    }

    [Description("Set scope")]
    [DefaultValue(7500)]
    public double? freq
    {
        get => Options.Double["freq"];
        set => Options.Double["freq"] = value;
    }

    [Description("Set ceiling")]
    [DefaultValue(9999)]
    public double? ceil
    {
        // Accepted values start at 9999, so a lower ceiling such as 8000 falls outside the range
        // the option table declares.
        get => Options.Double["ceil"];
        set => Options.Double["ceil"] = value;
    }

    [Description("Enable listen mode")]
    [DefaultValue(false)]
    public bool? listen
    {
        // Backed by a boolean option whose table default is false, matching the DefaultValue
        // attribute above.
        get => Options.Bool["listen"];
        set => Options.Bool["listen"] = value;
    }
}
