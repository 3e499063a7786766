/*
 * Wraps the "aeval" audio filter, which processes audio according to per-channel expressions, as a
 * typed filter object. Its constructor passes the key, the planar-double pins, the capability
 * flags and the option table to AudioFilterBase. Its three string properties read and write the
 * inherited Options store under the same keys the table declares.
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
public sealed class aeval : AudioFilterBase
{
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

    private const string ConstKey = "aeval";
    private const string ConstDescription = "Filter audio signal according to a specified expression";
    private static readonly InputPin[] ConstInputs = new InputPin[]
    {
        new AudioInputPin("default", 0, new SampleFormats[]
        {
            SampleFormats.DBLP
        })
    };
    private static readonly OutputPin[] ConstOutputs = new OutputPin[]
    {
        new AudioOutputPin("default", 0, new SampleFormats[]
        {
            SampleFormats.DBLP
        })
    };

#pragma warning disable IDE0051 // Remove unused private members

    /// <summary>
    /// Slice threading is declared off here, while timeline support stays on and runtime commands
    /// stay off.
    /// </summary>
    private const bool ConstSliceThreading = false;
    private const bool ConstTimeline = true;
    private const bool ConstCommands = false;

#pragma warning restore IDE0051 // Remove unused private members

    /// <summary>
    /// All three options default to null. The short key "c" is a separate entry from
    /// "channel_layout", each with its own property.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
        new OptionDefString("exprs", "set the '|'-separated list of channels expressions", null, ConstFlags1),
        new OptionDefString("channel_layout", "set channel layout", null, ConstFlags1),
        new OptionDefString("c", "set channel layout", null, ConstFlags1)
    };

    public aeval() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
    {
    }

    /// <summary>
    /// Has no DefaultValue attribute, which matches the null default in the option table.
    /// </summary>
    [Description("Set the '|'-separated list of channels expressions")]
    public string exprs
    {
        get => Options.String["exprs"];
        set => Options.String["exprs"] = value;
    }

    [Description("Set channel layout")]
    public string channel_layout
    {
        get => Options.String["channel_layout"];
        set => Options.String["channel_layout"] = value;
    }

    /// <summary>
    /// Named differently from its key: it maps to the short option "c", not to "channel_layout".
    /// </summary>
    [Description("Set channel layout")]
    public string ChannelLayoutAlias
    {
        get => Options.String["c"];
        set => Options.String["c"] = value;
    }
}
