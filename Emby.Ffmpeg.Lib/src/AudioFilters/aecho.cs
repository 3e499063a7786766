using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters;

/// <summary>
/// Add echoing to the audio <c>Filter</c>.
/// </summary>
[Serializable]
public sealed class aecho : AudioFilterBase
{
    #region Fields

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
    private const string ConstKey = "aecho";
    private const string ConstDescription = "Add echoing to the audio";
    /// <summary>
    /// Only planar double samples (dblp) are accepted in and out.
    /// </summary>
    private static readonly InputPin[] ConstInputs = [new AudioInputPin("default", 0, [SampleFormats.DBLP])];
    private static readonly OutputPin[] ConstOutputs = [new AudioOutputPin("default", 0, [SampleFormats.DBLP])];
    private const bool ConstSliceThreading = false;
    /// <summary>
    /// Timeline support is off, so this filter cannot be switched on and off for time ranges the
    /// way the other two can.
    /// </summary>
    private const bool ConstTimeline = false;
    private const bool ConstCommands = false;

    #endregion

    #region Constructors

    public aecho()
        : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
    {
    }

    static aecho()
    {
        // The gains are floats, not doubles, so their properties go through Options.Float. The
        // attribute defaults 0.6 and 0.3 must be kept in step with 0.6f and 0.3f here. delays and
        // decays have no default.
        OptionDefCollection mOptionDefs = new()
        {
            new OptionDefFloat("in_gain", "set signal input gain", 0.6f, ConstFlags1, 0, 1),
            new OptionDefFloat("out_gain", "set signal output gain", 0.3f, ConstFlags1, 0, 1),
            new OptionDefString("delays", "set list of signal delays", null, ConstFlags1),
            new OptionDefString("decays", "set list of signal decays", null, ConstFlags1),
        };

        OptionDefinitions = mOptionDefs;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Set input gain of reflected signal.
    /// It accepts values from 0 to 1.
    /// Default value is 0.6.
    /// </summary>
    [Description("Set signal input gain")]
    [DefaultValue(0.6)]
    public float? in_gain
    {
        // nameof supplies the option key, so the property name must stay "in_gain".
        get => Options.Float[nameof(in_gain)];
        set => Options.Float[nameof(in_gain)] = value;
    }

    /// <summary>
    /// Set output gain of reflected signal.
    /// It accepts values from 0 to 1.
    /// Default value is 0.3.
    /// </summary>
    [Description("Set signal output gain")]
    [DefaultValue(0.3)]
    public float? out_gain
    {
        get => Options.Float[nameof(out_gain)];
        set => Options.Float[nameof(out_gain)] = value;
    }

    /// <summary>
    /// Set list of time intervals in milliseconds between original signal and reflections separated by '|'.
    /// Delta times between original signal and new signal should not exceed 90000.
    /// </summary>
    [Description("Set list of signal delays")]
    [DefaultValue(null)]
    public string delays
    {
        // Each '|'-separated value adds one reflection. For example, "60|120" gives two
        // reflections, at 60 ms and 120 ms.
        get => Options.String[nameof(delays)];
        set => Options.String[nameof(delays)] = value;
    }

    /// <summary>
    /// Set list of loudness of reflected signals separated by <c>|</c>.
    /// Number of decay elements should be equal or less than number of delays.
    /// </summary>
    [Description("Set list of signal decays")]
    [DefaultValue(null)]
    public string decays
    {
        // Decay values pair with delays in order. For example, decays "0.4|0.3" with delays
        // "60|120" gives the 60 ms reflection 0.4 and the 120 ms reflection 0.3.
        get => Options.String[nameof(decays)];
        set => Options.String[nameof(decays)] = value;
    }

    public static OptionDefCollection OptionDefinitions { get; }

    #endregion
}
