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
/// Dynamic Equalization of input audio <c>Filter</c>.
/// </summary>
[Serializable]
public sealed class adynamicequalizer : AudioFilterBase
{
    #region Fields

    private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
    /// <summary>
    /// The key is the FFmpeg filter name placed in the filter chain, so it must match that name
    /// exactly.
    /// </summary>
    private const string ConstKey = "adynamicequalizer";
    private const string ConstDescription = "Apply Dynamic Equalization of input audio";
    /// <summary>
    /// Input and output accept only planar double samples (dblp), so audio in any other format has
    /// to be converted before it reaches this filter. The pin arrays are static and shared by every
    /// instance, so they must not be changed.
    /// </summary>
    private static readonly InputPin[] ConstInputs = [new AudioInputPin("default", 0, [SampleFormats.DBLP])];
    private static readonly OutputPin[] ConstOutputs = [new AudioOutputPin("default", 0, [SampleFormats.DBLP])];
    /// <summary>
    /// Of the three filters here, only this one declares slice threading; adynamicsmooth and aecho
    /// pass false.
    /// </summary>
    private const bool ConstSliceThreading = true;
    /// <summary>
    /// Timeline support lets FFmpeg switch the filter on and off for chosen time ranges.
    /// </summary>
    private const bool ConstTimeline = true;
    /// <summary>
    /// With commands off, option values are fixed when the chain is built and are not changed while
    /// it runs.
    /// </summary>
    private const bool ConstCommands = false;

    #endregion

    #region Constructors

    /// <summary>
    /// The static constructor runs before the first instance is created, so OptionDefinitions is
    /// already filled when it is passed to the base.
    /// </summary>
    public adynamicequalizer()
        : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
    {
    }

    static adynamicequalizer()
    {
        // Each definition gives name, description, default, flags, minimum and maximum. The names
        // must equal the property names below, because the properties look values up with nameof.
        // The Q factor minimum of 0.001 keeps both Q values above zero.
        OptionDefCollection mOptionDefs = new()
        {
            new OptionDefDouble("threshold", "set detection threshold", 0, ConstFlags1, 0, 100),
            new OptionDefDouble("dfrequency", "set detection frequency", 1000, ConstFlags1, 2, 1000000),
            new OptionDefDouble("dqfactor", "set detection Q factor", 1, ConstFlags1, 0.001, 1000),
            new OptionDefDouble("tfrequency", "set target frequency", 1000, ConstFlags1, 2, 1000000),
            new OptionDefDouble("tqfactor", "set target Q factor", 1, ConstFlags1, 0.001, 1000),
            new OptionDefDouble("attack", "set attack duration", 20, ConstFlags1, 1, 2000),
            new OptionDefDouble("release", "set release duration", 200, ConstFlags1, 1, 2000),
            new OptionDefDouble("knee", "set knee factor", 1, ConstFlags1, 0, 8),
            new OptionDefDouble("ratio", "set ratio factor", 1, ConstFlags1, 1, 20),
            new OptionDefDouble("makeup", "set makeup gain", 0, ConstFlags1, 0, 30),
            new OptionDefDouble("range", "set max gain", 0, ConstFlags1, 0, 200),
            new OptionDefDouble("slew", "set slew factor", 1, ConstFlags1, 1, 200),
            new OptionDefEnum("mode", "set mode", 0, ConstFlags1, -1, 1, null, new()
            {
                {-1, "listen", null, ConstFlags1},
                {0, "cut", null, ConstFlags1},
                {1, "boost", null, ConstFlags1}
            }),
            new OptionDefEnum("tftype", "set target filter type", 0, ConstFlags1, 0, 2, null, new()
            {
                {0, "bell", null, ConstFlags1},
                {1, "lowshelf", null, ConstFlags1},
                {2, "highshelf", null, ConstFlags1}
            })
        };

        // Assigned once here, then shared by every instance.
        OptionDefinitions = mOptionDefs;
    }

    #endregion

    /// <summary>
    /// The member values must stay equal to the integers in the "mode" definition (-1, 0, 1). The
    /// property casts between int and this enum without checking, so any other stored integer comes
    /// back as an unnamed enum value.
    /// </summary>
    public enum modeEnum
    {
        /// <summary>
        /// The listen value
        /// </summary>
        [Description("The listen value")] listen = -1,
        /// <summary>
        /// The cut value
        /// </summary>
        [Description("The cut value")] cut = 0,
        /// <summary>
        /// The boost value
        /// </summary>
        [Description("The boost value")] boost = 1
    }

    /// <summary>
    /// The member values must stay equal to the "tftype" definition (0 to 2); the cast does not
    /// check range.
    /// </summary>
    public enum tftypeEnum
    {
        /// <summary>
        /// The bell value
        /// </summary>
        [Description("The bell value")] bell = 0,
        /// <summary>
        /// The lowshelf value
        /// </summary>
        [Description("The lowshelf value")] lowshelf = 1,
        /// <summary>
        /// The highshelf value
        /// </summary>
        [Description("The highshelf value")] highshelf = 2
    }

    #region Properties

    /// <summary>
    /// Set the threshold to use.
    /// It accepts values from 0 to 100.
    /// Default value is 0.
    /// </summary>
    [Description("Set detection threshold")]
    [DefaultValue(0)]
    public double? threshold
    {
        // nameof supplies the option key, so renaming this property also renames the key it reads
        // and writes. The same holds for every property below.
        get => Options.Double[nameof(threshold)];
        set => Options.Double[nameof(threshold)] = value;
    }

    /// <summary>
    /// Set the frequency to detect on.
    /// It accepts values from 2 to 1000000.
    /// Default value is 1000.
    /// </summary>
    [Description("Set detection frequency")]
    [DefaultValue(1000)]
    public double? dfrequency
    {
        get => Options.Double[nameof(dfrequency)];
        set => Options.Double[nameof(dfrequency)] = value;
    }

    /// <summary>
    /// Set the detection Q factor.
    /// It accepts values from 0.001 to 1000.
    /// Default value is 1.
    /// </summary>
    [Description("Set detection Q factor")]
    [DefaultValue(1)]
    public double? dqfactor
    {
        get => Options.Double[nameof(dqfactor)];
        set => Options.Double[nameof(dqfactor)] = value;
    }

    /// <summary>
    /// Set the target frequency to target on.
    /// It accepts values from 2 to 1000000.
    /// Default value is 1000.
    /// </summary>
    [Description("Set target frequency")]
    [DefaultValue(1000)]
    public double? tfrequency
    {
        get => Options.Double[nameof(tfrequency)];
        set => Options.Double[nameof(tfrequency)] = value;
    }

    /// <summary>
    /// Set the target Q factor.
    /// It accepts values from 0.001 to 1000.
    /// Default value is 1.
    /// </summary>
    [Description("Set target Q factor")]
    [DefaultValue(1)]
    public double? tqfactor
    {
        get => Options.Double[nameof(tqfactor)];
        set => Options.Double[nameof(tqfactor)] = value;
    }

    /// <summary>
    /// Set the attack in milliseconds.
    /// It accepts values from 1 to 2000.
    /// Default value is 20.
    /// </summary>
    [Description("Set attack duration")]
    [DefaultValue(20)]
    public double? attack
    {
        get => Options.Double[nameof(attack)];
        set => Options.Double[nameof(attack)] = value;
    }

    /// <summary>
    /// Set the release in milliseconds.
    /// It accepts values from 1 to 2000.
    /// Default value is 200.
    /// </summary>
    [Description("Set release duration")]
    [DefaultValue(200)]
    public double? release
    {
        get => Options.Double[nameof(release)];
        set => Options.Double[nameof(release)] = value;
    }

    /// <summary>
    /// Set the knee value.
    /// It accepts values from 0 to 8.
    /// Default value is 1.
    /// </summary>
    [Description("Set knee factor")]
    [DefaultValue(1)]
    public double? knee
    {
        get => Options.Double[nameof(knee)];
        set => Options.Double[nameof(knee)] = value;
    }

    /// <summary>
    /// Set the ratio amount.
    /// It accepts values from 1 to 20.
    /// Default value is 1.
    /// </summary>
    [Description("Set ratio factor")]
    [DefaultValue(1)]
    public double? ratio
    {
        get => Options.Double[nameof(ratio)];
        set => Options.Double[nameof(ratio)] = value;
    }

    /// <summary>
    /// Set the makeup gain amount.
    /// It accepts values from 0 to 30.
    /// Default value is 0.
    /// </summary>
    [Description("Set makeup gain")]
    [DefaultValue(0)]
    public double? makeup
    {
        get => Options.Double[nameof(makeup)];
        set => Options.Double[nameof(makeup)] = value;
    }

    /// <summary>
    /// Set the max gain allowed in gain computation.
    /// It accepts values from 0 to 200.
    /// Default value is 0.
    /// </summary>
    [Description("Set max gain")]
    [DefaultValue(0)]
    public double? range
    {
        get => Options.Double[nameof(range)];
        set => Options.Double[nameof(range)] = value;
    }

    /// <summary>
    /// Set the slew factor amount.
    /// It accepts values from 1 to 200.
    /// Default value is 1.
    /// </summary>
    [Description("Set slew factor")]
    [DefaultValue(1)]
    public double? slew
    {
        get => Options.Double[nameof(slew)];
        set => Options.Double[nameof(slew)] = value;
    }

    /// <summary>
    /// Set the mode.
    /// It accepts the following values:
    /// <list type="bullet">
    /// <item><description>
    /// <c>listen</c>
    /// </description></item>
    /// <item><description>
    /// <c>cut</c>
    /// </description></item>
    /// <item><description>
    /// <c>boost</c>
    /// </description></item>
    /// </list>
    /// Default value is <c>0</c>
    /// </summary>
    [Description("Set mode")]
    [DefaultValue(0)]
    public modeEnum? mode
    {
        // The enum option is kept as a plain int in the Int collection, matching its definition;
        // the default 0 reads back as cut.
        get => (modeEnum?) Options.Int[nameof(mode)];
        set => Options.Int[nameof(mode)] = (int?) value;
    }

    /// <summary>
    /// Set the target filter type.
    /// <para>
    /// It accepts the following values:
    /// </para>
    /// <list type="bullet">
    /// <item><description>
    /// <c>bell</c>
    /// </description></item>
    /// <item><description>
    /// <c>lowshelf</c>
    /// </description></item>
    /// <item><description>
    /// <c>highshelf</c>
    /// </description></item>
    /// </list>
    /// Default value is <c>bell</c>
    /// </summary>
    [Description("Set target filter type")]
    [DefaultValue(0)]
    public tftypeEnum? tftype
    {
        // The default 0 reads back as bell.
        get => (tftypeEnum?) Options.Int[nameof(tftype)];
        set => Options.Int[nameof(tftype)] = (int?) value;
    }

    public static OptionDefCollection OptionDefinitions { get; }

    #endregion
}
