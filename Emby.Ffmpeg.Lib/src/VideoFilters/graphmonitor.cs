using System;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Show various filtergraph stats.</summary>
/// <remarks>Documentation: <a href="https://ffmpeg.org/ffmpeg-filters.html/ffmpeg-filters.html#graphmonitor">graphmonitor</a>.</remarks>
/// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase"/>
[Serializable]
public sealed class graphmonitor : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
{
    /// <summary>The ffmpeg option flags.</summary>
    private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering;

    /// <summary>The key.</summary>
    private const string ConstKey = "graphmonitor";

    /// <summary>The description.</summary>
    private const string ConstDescription = "Show various filtergraph stats";

    /// <summary>The inputs.</summary>
    private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs = { new Emby.Ffmpeg.Model.Features.Filters.Pins.VideoInputPin("default", 0, Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase.AllColorFormats) };

    /// <summary>The outputs.</summary>
    private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs = { new Emby.Ffmpeg.Model.Features.Filters.Pins.VideoOutputPin("default", 0, new[] { Media.Model.Enums.ColorFormats.yuva444p }) };

    /// <summary>The slice threading.</summary>
    private const bool ConstSliceThreading = false;

    /// <summary>The timeline.</summary>
    private const bool ConstTimeline = false;

    /// <summary>The commands.</summary>
    private const bool ConstCommands = false;

    /// <summary>Initializes static members of the <see cref="graphmonitor"/> class.</summary>
    static graphmonitor()
    {
        // Built once per type, before the first instance exists. The instance constructor hands
        // OptionDefinitions to the base, so this collection must be complete when the static
        // constructor ends. Each option is registered twice, under its long name and under its
        // short alias. The two entries of a pair keep the same description, default, range and
        // value list, so a change to one must be copied to the other.
        Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection definitions = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
        // Size has no default here (null), so nothing is set for it unless a caller assigns one.
        // The size property reads and writes the "size" key only. The "s" entry below is a
        // separate slot in the store, so setting one does not change the other.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefImageSize("size", "set monitor size", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering));
        // Short alias of "size", bound to SizeAlias. Keep its description, type and flags
        // identical to the long form whenever either changes.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefImageSize("s", "set monitor size", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering));
        // Opacity is declared with default 0.9 and range 0 to 1. The property exposes it as float?
        // while its DefaultValue attribute holds 0.9, so a new default must be written here, in
        // the attribute and in the doc remarks of both properties.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("opacity", "set video opacity", 0.9, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, 0, 1));
        // Short alias "o" for opacity, read by OpacityAlias from its own slot, with the same
        // default and range as the long form.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("o", "set video opacity", 0.9, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, 0, 1));
        // Mode is stored as an int and cast to modeEnum by the property, so the integers here must
        // equal the enum members: 0 is full, 1 is compact. The declared range 0 to 1 covers
        // exactly these two values. Adding a mode needs a new entry here, a new enum member and a
        // larger maximum. Default 0 selects full.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("mode", "set mode", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, 0, 1, null, new Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection
        {
            { 0, "full", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { 1, "compact", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering }
        }));
        // Short alias "m" with its own value list, cast to mEnum rather than modeEnum. Both enums
        // carry the same numbers, and both must stay in step with this list and with the long
        // form.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("m", "set mode", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, 0, 1, null, new Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection
        {
            { 0, "full", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { 1, "compact", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering }
        }));
        // Flags are kept as a string in the store and converted to flagsEnum through
        // FlagsConverter on each get and set. The sixteen names listed here match the flagsEnum
        // member names. Those members are single bits from 1 (queue) up to 32768
        // (sample_count_delta). The none = 0 member has no entry here. A combination such as queue
        // plus pts is 1 + 16 = 17. Default null means no flags string is stored. A new name needs
        // both an entry here and a new enum member on the next free bit, 65536.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFlags("flags", "set flags", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, new Emby.Ffmpeg.Model.Options.Collections.FlagValueCollection
        {
            { "queue", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "frame_count_in", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "frame_count_out", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "frame_count_delta", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "pts", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "pts_delta", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "time", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "time_delta", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "timebase", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "format", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "size", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "rate", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "eof", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "sample_count_in", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "sample_count_out", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "sample_count_delta", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering }
        }));
        // Short alias "f", converted through fEnum. Its list must hold the same sixteen names as
        // the long form, and fEnum must carry the same bit values as flagsEnum.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFlags("f", "set flags", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, new Emby.Ffmpeg.Model.Options.Collections.FlagValueCollection
        {
            { "queue", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "frame_count_in", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "frame_count_out", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "frame_count_delta", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "pts", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "pts_delta", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "time", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "time_delta", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "timebase", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "format", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "size", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "rate", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "eof", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "sample_count_in", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "sample_count_out", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering },
            { "sample_count_delta", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering }
        }));
        // Rate has no default (null), and the property exposes it as a nullable Rational, so null
        // stands for an unset value rather than zero.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefVideoRate("rate", "set video rate", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering));
        // Short alias "r", a separate slot read and written by RateAlias.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefVideoRate("r", "set video rate", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering));
        // Assigned last, after every definition is added. The property has no setter outside this
        // constructor. Without this line it stays null, and null would be passed to the base
        // constructor of every instance.
        OptionDefinitions = definitions;
    }

    /// <summary>Initializes a new instance of the <see cref="graphmonitor" /> class.</summary>
    public graphmonitor()
        : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
    {
        // No custom initialization needed.
    }

    /// <summary>Get the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; }

    // Declared ImageSize options

    /// <summary>Set monitor size.</summary>
    /// <value>The size.</value>
    /// <remarks>Default value: <see langword="null" />.</remarks>
    [System.ComponentModel.Description("Set monitor size")]
    [System.ComponentModel.DefaultValue(null)]
    public System.Drawing.Size? size { get => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).ImageSize["size"]; set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).ImageSize["size"] = value; }

    /// <summary>Set monitor size.</summary>
    /// <value>The size alias.</value>
    /// <remarks>Default value: <see langword="null" />.</remarks>
    [System.ComponentModel.Description("Set monitor size")]
    [System.ComponentModel.DefaultValue(null)]
    public System.Drawing.Size? SizeAlias { get => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).ImageSize["s"]; set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).ImageSize["s"] = value; }

    // Declared Float options

    /// <summary>Set video opacity.</summary>
    /// <value>The opacity.</value>
    /// <remarks>Default value: <c>0.9</c>. Range: 0 - 1.</remarks>
    [System.ComponentModel.Description("Set video opacity")]
    [System.ComponentModel.DefaultValue(0.9)]
    public float? opacity { get => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Float["opacity"]; set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Float["opacity"] = value; }

    /// <summary>Set video opacity.</summary>
    /// <value>The opacity alias.</value>
    /// <remarks>Default value: <c>0.9</c>. Range: 0 - 1.</remarks>
    [System.ComponentModel.Description("Set video opacity")]
    [System.ComponentModel.DefaultValue(0.9)]
    public float? OpacityAlias { get => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Float["o"]; set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Float["o"] = value; }

    // Declared Enum options

    /// <summary>Set mode.</summary>
    /// <value>Possible values: <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.modeEnum.full" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.modeEnum.compact" />.</value>
    /// <remarks>Default value: <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.modeEnum.full" />.</remarks>
    [System.ComponentModel.Description("Set mode")]
    [System.ComponentModel.DefaultValue(0)]
    public modeEnum? mode { get => (modeEnum?)(this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Int["mode"]; set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Int["mode"] = (int?)value; }

    /// <summary>Set mode.</summary>
    /// <value>Possible values: <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.mEnum.full" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.mEnum.compact" />.</value>
    /// <remarks>Default value: <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.mEnum.full" />.</remarks>
    [System.ComponentModel.Description("Set mode")]
    [System.ComponentModel.DefaultValue(0)]
    public mEnum? ModeAlias { get => (mEnum?)(this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Int["m"]; set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Int["m"] = (int?)value; }

    // Declared Flags options

    /// <summary>Set flags.</summary>
    /// <value>Possible values: (can be combined): <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.queue" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.frame_count_in" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.frame_count_out" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.frame_count_delta" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.pts" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.pts_delta" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.time" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.time_delta" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.timebase" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.format" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.size" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.rate" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.eof" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.sample_count_in" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.sample_count_out" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.flagsEnum.sample_count_delta" />.</value>
    /// <remarks>Default value: <see langword="null" />.</remarks>
    [System.ComponentModel.Description("Set flags")]
    [System.ComponentModel.DefaultValue(null)]
    public flagsEnum? flags { get => Emby.Ffmpeg.Common.FlagsConverter.ParseAsFlags<flagsEnum>((this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Flags["flags"]); set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Flags["flags"] = Emby.Ffmpeg.Common.FlagsConverter.ToFlagsString(value); }

    /// <summary>Set flags.</summary>
    /// <value>Possible values: (can be combined): <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.queue" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.frame_count_in" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.frame_count_out" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.frame_count_delta" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.pts" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.pts_delta" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.time" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.time_delta" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.timebase" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.format" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.size" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.rate" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.eof" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.sample_count_in" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.sample_count_out" />, <see cref="Emby.Ffmpeg.Lib.VideoFilters.graphmonitor.fEnum.sample_count_delta" />.</value>
    /// <remarks>Default value: <see langword="null" />.</remarks>
    [System.ComponentModel.Description("Set flags")]
    [System.ComponentModel.DefaultValue(null)]
    public fEnum? FlagsAlias { get => Emby.Ffmpeg.Common.FlagsConverter.ParseAsFlags<fEnum>((this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Flags["f"]); set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Flags["f"] = Emby.Ffmpeg.Common.FlagsConverter.ToFlagsString(value); }

    // Declared VideoRate options

    /// <summary>Set video rate.</summary>
    /// <value>The rate.</value>
    /// <remarks>Default value: <see langword="null" />.</remarks>
    [System.ComponentModel.Description("Set video rate")]
    [System.ComponentModel.DefaultValue(null)]
    public Media.Model.Types.Rational? rate { get => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).VideoRate["rate"]; set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).VideoRate["rate"] = value; }

    /// <summary>Set video rate.</summary>
    /// <value>The rate alias.</value>
    /// <remarks>Default value: <see langword="null" />.</remarks>
    [System.ComponentModel.Description("Set video rate")]
    [System.ComponentModel.DefaultValue(null)]
    public Media.Model.Types.Rational? RateAlias { get => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).VideoRate["r"]; set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).VideoRate["r"] = value; }

    /// <summary>Enumeration of modes.</summary>
    public enum modeEnum
    {
        /// <summary>The full value</summary>
        [System.ComponentModel.Description("The full value")]
        // ReSharper disable once InconsistentNaming
        full = 0,

        /// <summary>The compact value</summary>
        [System.ComponentModel.Description("The compact value")]
        // ReSharper disable once InconsistentNaming
        compact = 1
    }

    /// <summary>Enumeration of ms.</summary>
    public enum mEnum
    {
        /// <summary>The full value</summary>
        [System.ComponentModel.Description("The full value")]
        // ReSharper disable once InconsistentNaming
        full = 0,

        /// <summary>The compact value</summary>
        [System.ComponentModel.Description("The compact value")]
        // ReSharper disable once InconsistentNaming
        compact = 1
    }

    /// <summary>Enumeration of flagsnames.</summary>
    [Flags]
    public enum flagsEnum
    {
        /// <summary>No flag is set</summary>
        [System.ComponentModel.Description("No flag is set")]
        // ReSharper disable once InconsistentNaming
        none = 0,

        /// <summary>The queue value</summary>
        [System.ComponentModel.Description("The queue value")]
        // ReSharper disable once InconsistentNaming
        queue = 1,

        /// <summary>The frame count in value</summary>
        [System.ComponentModel.Description("The frame_count_in value")]
        // ReSharper disable once InconsistentNaming
        frame_count_in = 2,

        /// <summary>The frame count out value</summary>
        [System.ComponentModel.Description("The frame_count_out value")]
        // ReSharper disable once InconsistentNaming
        frame_count_out = 4,

        /// <summary>The frame count delta value</summary>
        [System.ComponentModel.Description("The frame_count_delta value")]
        // ReSharper disable once InconsistentNaming
        frame_count_delta = 8,

        /// <summary>The pts value</summary>
        [System.ComponentModel.Description("The pts value")]
        // ReSharper disable once InconsistentNaming
        pts = 16,

        /// <summary>The pts delta value</summary>
        [System.ComponentModel.Description("The pts_delta value")]
        // ReSharper disable once InconsistentNaming
        pts_delta = 32,

        /// <summary>The time value</summary>
        [System.ComponentModel.Description("The time value")]
        // ReSharper disable once InconsistentNaming
        time = 64,

        /// <summary>The time delta value</summary>
        [System.ComponentModel.Description("The time_delta value")]
        // ReSharper disable once InconsistentNaming
        time_delta = 128,

        /// <summary>The timebase value</summary>
        [System.ComponentModel.Description("The timebase value")]
        // ReSharper disable once InconsistentNaming
        timebase = 256,

        /// <summary>The format value</summary>
        [System.ComponentModel.Description("The format value")]
        // ReSharper disable once InconsistentNaming
        format = 512,

        /// <summary>The size value</summary>
        [System.ComponentModel.Description("The size value")]
        // ReSharper disable once InconsistentNaming
        size = 1024,

        /// <summary>The rate value</summary>
        [System.ComponentModel.Description("The rate value")]
        // ReSharper disable once InconsistentNaming
        rate = 2048,

        /// <summary>The eof value</summary>
        [System.ComponentModel.Description("The eof value")]
        // ReSharper disable once InconsistentNaming
        eof = 4096,

        /// <summary>The sample count in value</summary>
        [System.ComponentModel.Description("The sample_count_in value")]
        // ReSharper disable once InconsistentNaming
        sample_count_in = 8192,

        /// <summary>The sample count out value</summary>
        [System.ComponentModel.Description("The sample_count_out value")]
        // ReSharper disable once InconsistentNaming
        sample_count_out = 16384,

        /// <summary>The sample count delta value</summary>
        [System.ComponentModel.Description("The sample_count_delta value")]
        // ReSharper disable once InconsistentNaming
        sample_count_delta = 32768
    }

    /// <summary>Enumeration of fs.</summary>
    [Flags]
    public enum fEnum
    {
        /// <summary>No flag is set</summary>
        [System.ComponentModel.Description("No flag is set")]
        // ReSharper disable once InconsistentNaming
        none = 0,

        /// <summary>The queue value</summary>
        [System.ComponentModel.Description("The queue value")]
        // ReSharper disable once InconsistentNaming
        queue = 1,

        /// <summary>The frame count in value</summary>
        [System.ComponentModel.Description("The frame_count_in value")]
        // ReSharper disable once InconsistentNaming
        frame_count_in = 2,

        /// <summary>The frame count out value</summary>
        [System.ComponentModel.Description("The frame_count_out value")]
        // ReSharper disable once InconsistentNaming
        frame_count_out = 4,

        /// <summary>The frame count delta value</summary>
        [System.ComponentModel.Description("The frame_count_delta value")]
        // ReSharper disable once InconsistentNaming
        frame_count_delta = 8,

        /// <summary>The pts value</summary>
        [System.ComponentModel.Description("The pts value")]
        // ReSharper disable once InconsistentNaming
        pts = 16,

        /// <summary>The pts delta value</summary>
        [System.ComponentModel.Description("The pts_delta value")]
        // ReSharper disable once InconsistentNaming
        pts_delta = 32,

        /// <summary>The time value</summary>
        [System.ComponentModel.Description("The time value")]
        // ReSharper disable once InconsistentNaming
        time = 64,

        /// <summary>The time delta value</summary>
        [System.ComponentModel.Description("The time_delta value")]
        // ReSharper disable once InconsistentNaming
        time_delta = 128,

        /// <summary>The timebase value</summary>
        [System.ComponentModel.Description("The timebase value")]
        // ReSharper disable once InconsistentNaming
        timebase = 256,

        /// <summary>The format value</summary>
        [System.ComponentModel.Description("The format value")]
        // ReSharper disable once InconsistentNaming
        format = 512,

        /// <summary>The size value</summary>
        [System.ComponentModel.Description("The size value")]
        // ReSharper disable once InconsistentNaming
        size = 1024,

        /// <summary>The rate value</summary>
        [System.ComponentModel.Description("The rate value")]
        // ReSharper disable once InconsistentNaming
        rate = 2048,

        /// <summary>The eof value</summary>
        [System.ComponentModel.Description("The eof value")]
        // ReSharper disable once InconsistentNaming
        eof = 4096,

        /// <summary>The sample count in value</summary>
        [System.ComponentModel.Description("The sample_count_in value")]
        // ReSharper disable once InconsistentNaming
        sample_count_in = 8192,

        /// <summary>The sample count out value</summary>
        [System.ComponentModel.Description("The sample_count_out value")]
        // ReSharper disable once InconsistentNaming
        sample_count_out = 16384,

        /// <summary>The sample count delta value</summary>
        [System.ComponentModel.Description("The sample_count_delta value")]
        // ReSharper disable once InconsistentNaming
        sample_count_delta = 32768
    }
}
