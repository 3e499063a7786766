/*
 * Describes the "aemphasis" audio filter as a typed object. Static constants set its key, its
 * description, one planar-double input pin and one output pin, and its threading, timeline and
 * command flags. The constructor hands all of these, plus the option table, to AudioFilterBase.
 * Each public property reads or writes one named entry in the inherited Options store, so the keys
 * in the option table and in the properties must match exactly. The two enums give typed access to
 * the integer-backed "mode" and "type" options.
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
public sealed class aemphasis : AudioFilterBase
{
    /// <summary>
    /// Member values must equal the integers in the "mode" option table, because the mode property
    /// converts between this enum and the stored int by plain casting.
    /// </summary>
    public enum modeEnum
    {
        [Description("The reproduction value")]
        reproduction = 0,
        [Description("The production value")]
        production = 1
    }

    /// <summary>
    /// Values 0 through 8 match the "type" option table one for one. Member names differ from the
    /// option's value names (Fm50 versus "50fm"), so only the number links each pair.
    /// </summary>
    public enum typeEnum
    {
        [Description("Columbia")]
        col = 0,
        [Description("EMI")]
        emi = 1,
        [Description("BSI (78RPM)")]
        bsi = 2,
        [Description("RIAA")]
        riaa = 3,
        [Description("Compact Disc (CD)")]
        cd = 4,
        [Description("50Âµs (FM)")]
        Fm50 = 5,
        [Description("75Âµs (FM)")]
        Fm75 = 6,
        [Description("50Âµs (FM-KF)")]
        Fm50Kf = 7,
        [Description("75Âµs (FM-KF)")]
        Fm75Kf = 8
    }

    /// <summary>
    /// Shared by every option definition and enum entry below, marking each one as an audio
    /// filtering parameter.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

    private const string ConstKey = "aemphasis";
    private const string ConstDescription = "Audio emphasis";
    /// <summary>
    /// Both pins list only SampleFormats.DBLP, so this filter takes and produces planar double
    /// samples.
    /// </summary>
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
    /// Passed to the base constructor to declare slice threading and timeline support on, with
    /// runtime commands off.
    /// </summary>
    private const bool ConstSliceThreading = true;
    private const bool ConstTimeline = true;
    private const bool ConstCommands = false;

#pragma warning restore IDE0051 // Remove unused private members

    /// <summary>
    /// Static, so all instances share one table. Both gains range from 0 to 64 with a default of 1,
    /// mode defaults to 0 (reproduction), and type defaults to 4, the cd entry.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
        new OptionDefDouble("level_in", "set input gain", 1.0, ConstFlags1, 0.0, 64.0),
        new OptionDefDouble("level_out", "set output gain", 1.0, ConstFlags1, 0.0, 64.0),
        new OptionDefEnum("mode", "set filter mode", 0, ConstFlags1, 0, 1, null, new EnumValueCollection
        {
            { 0, "reproduction", null, ConstFlags1 },
            { 1, "production", null, ConstFlags1 },
        }),
        new OptionDefEnum("type", "set filter type", 4, ConstFlags1, 0, 8, null, new EnumValueCollection
        {
            { 0, "col", "Columbia", ConstFlags1 },
            { 1, "emi", "EMI", ConstFlags1 },
            { 2, "bsi", "BSI (78RPM)", ConstFlags1 },
            { 3, "riaa", "RIAA", ConstFlags1 },
            { 4, "cd", "Compact Disc (CD)", ConstFlags1 },
            { 5, "50fm", "50Âµs (FM)", ConstFlags1 },
            { 6, "75fm", "75Âµs (FM)", ConstFlags1 },
            { 7, "50kf", "50Âµs (FM-KF)", ConstFlags1 },
            { 8, "75kf", "75Âµs (FM-KF)", ConstFlags1 },
        })
    };

    public aemphasis() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
    {
    }

    [Description("Set input gain")]
    [DefaultValue(1)]
    public double? level_in
    {
        get => Options.Double["level_in"];
        set => Options.Double["level_in"] = value;
    }

    [Description("Set output gain")]
    [DefaultValue(1)]
    public double? level_out
    {
        get => Options.Double["level_out"];
        set => Options.Double["level_out"] = value;
    }

    [Description("Set filter mode")]
    [DefaultValue(0)]
    public modeEnum? mode
    {
        // C# casts any stored int to modeEnum without a check, so a value outside 0..1 would come
        // back as an unnamed enum value; the 0..1 range is declared only in the option definition.
        get => (modeEnum?)Options.Int["mode"];
        set => Options.Int["mode"] = (int?)value;
    }

    [Description("Set filter type")]
    [DefaultValue(4)]
    public typeEnum? type
    {
        // Setting typeEnum.Fm50 stores the int 5, which is the "50fm" entry in the option table.
        get => (typeEnum?)Options.Int["type"];
        set => Options.Int["type"] = (int?)value;
    }
}
