/*
 * Declares the adynamicsmooth audio filter for the ffmpeg wrapper: its key, description, pins,
 * capability flags and two double options. The static constructor builds the option definitions
 * once, and every instance passes that shared collection to the base class. The typed properties
 * then read and write option values by name.
 */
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
/// Dynamic Smoothing of input audio <c>Filter</c>.
/// </summary>
[Serializable]
public sealed class adynamicsmooth : AudioFilterBase
{
    #region Fields

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
    private const string ConstKey = "adynamicsmooth";
    private const string ConstDescription = "Apply Dynamic Smoothing of input audio";
    /// <summary>
    /// Both pins list only planar double samples, so audio enters and leaves in that single format.
    /// </summary>
    private static readonly InputPin[] ConstInputs = [new AudioInputPin("default", 0, [SampleFormats.DBLP])];
    private static readonly OutputPin[] ConstOutputs = [new AudioOutputPin("default", 0, [SampleFormats.DBLP])];
    /// <summary>
    /// Tells the base class the filter uses no slice threading but supports timeline editing, and
    /// accepts no runtime commands.
    /// </summary>
    private const bool ConstSliceThreading = false;
    private const bool ConstTimeline = true;
    private const bool ConstCommands = false;

    #endregion

    #region Constructors

    /// <summary>
    /// C# runs the static constructor before this one, so OptionDefinitions is already filled when
    /// passed to base.
    /// </summary>
    public adynamicsmooth()
        : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
    {
    }

    static adynamicsmooth()
    {
        OptionDefCollection mOptionDefs = new()
        {
            new OptionDefDouble("sensitivity", "set smooth sensitivity", 2, ConstFlags1, 0, 1000000),
            new OptionDefDouble("basefreq", "set base frequency", 22050, ConstFlags1, 2, 1000000),
        };

        // Built once per type and shared by every instance.
        OptionDefinitions = mOptionDefs;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Set an amount for sensitivity to collected frequencies.
    /// It accepts values from 0 to 1000000.
    /// Default value is 2.
    /// </summary>
    [Description("Set smooth sensitivity")]
    [DefaultValue(2)]
    public double? sensitivity
    {
        // The nameof key must equal the option name declared in the static constructor, or the
        // lookup misses that option.
        get => Options.Double[nameof(sensitivity)];
        set => Options.Double[nameof(sensitivity)] = value;
    }

    /// <summary>
    /// Set a base frequency for smoothing.
    /// It accepts values from 2 to 1000000.
    /// Default value is 22050.
    /// </summary>
    [Description("Set base frequency")]
    [DefaultValue(22050)]
    public double? basefreq
    {
        get => Options.Double[nameof(basefreq)];
        set => Options.Double[nameof(basefreq)] = value;
    }

    /// <summary>
    /// Get-only static auto-property, so only the static constructor can assign it.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; }

    #endregion
}
