/*
 * Describes the surround upmix audio filter to the option framework: one planar-float input pin,
 * one planar-float output pin, the threading and command flags, and a table of named, typed,
 * range-bounded option definitions. The constructor hands all of these to AudioFilterBase. Each
 * public property is a typed view over the base class's Options store, reading and writing under
 * the same string key that its definition entry uses. The two nested enums repeat the integer
 * choices of the two enum options, so callers can pick a value by name instead of by number.
 * Instance state lives only in that Options store; the pin arrays and definitions are static and
 * shared by every instance.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters {
    /// <summary>
    /// Static members are not part of an instance's serialized state, so only what the base class
    /// holds per instance, such as the Options store, can travel with a serialized object.
    /// </summary>
    [System.Serializable]
    public sealed class surround : AudioFilterBase {
        /// <summary>
        /// Holds the same AudioParam plus Filtering pair that every option definition and every
        /// enum value entry below passes out explicitly.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Same text as the key literal the constructor passes to the base class; the description
        /// constant below likewise matches the constructor's description literal.
        /// </summary>
        private const string ConstKey = @"surround";
        private const string ConstDescription = @"Apply audio surround upmix filter";
        /// <summary>
        /// One input pin at index 0, named default, listing FLTP as its only sample format. The
        /// array is static readonly and shared by all instances; readonly fixes the array
        /// reference, not the pin objects it holds.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] {
            new AudioInputPin(@"default", 0, new SampleFormats[] {
                SampleFormats.FLTP,
            }),
        };
        /// <summary>
        /// Mirrors the input: one pin at index 0, named default, FLTP only, so the accepted and
        /// produced sample formats are the same.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] {
            new AudioOutputPin(@"default", 0, new SampleFormats[] {
                SampleFormats.FLTP,
            }),
        };
        /// <summary>
        /// These three flags go straight to the base constructor as sliceThreading, timeline and
        /// commands; only slice threading is switched on.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        /// <summary>
        /// Built once by the static initializer and passed by reference to every constructor call,
        /// so all instances share this one collection. Each entry gives name, help text, default
        /// and flags; numeric and enum entries then add minimum and maximum. For example win_size
        /// defaults to 4096 within 1024 to 65536, overlap to 0.5 within 0 to 1, and angle to 90
        /// within 0 to 360. The bool entry states its default twice, as true and as the text True.
        /// In win_func every integer from 0 to 19 has a name, and 1 has two, hann and hanning.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
            new OptionDefString(@"chl_out", @"set output channel layout", null, AvOptionFlags.AudioParam | AvOptionFlags.Filtering),
            new OptionDefString(@"chl_in", @"set input channel layout", null, AvOptionFlags.AudioParam | AvOptionFlags.Filtering),
            new OptionDefFloat(@"level_in", @"set input level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"level_out", @"set output level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefBool(@"lfe", @"output LFE", true, @"True", AvOptionFlags.AudioParam | AvOptionFlags.Filtering),
            new OptionDefInt(@"lfe_low", @"LFE low cut off", 128, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 256),
            new OptionDefInt(@"lfe_high", @"LFE high cut off", 256, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 512),
            new OptionDefEnum(@"lfe_mode", @"set LFE channel mode", 0, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 1, null, new EnumValueCollection() {
                { 0, @"add", @"just add LFE channel", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 1, @"sub", @"substract LFE channel with others", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
            }),
            new OptionDefFloat(@"angle", @"set soundfield transform angle", 90, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 360),
            new OptionDefFloat(@"fc_in", @"set front center channel input level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"fc_out", @"set front center channel output level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"fl_in", @"set front left channel input level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"fl_out", @"set front left channel output level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"fr_in", @"set front right channel input level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"fr_out", @"set front right channel output level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"sl_in", @"set side left channel input level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"sl_out", @"set side left channel output level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"sr_in", @"set side right channel input level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"sr_out", @"set side right channel output level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"bl_in", @"set back left channel input level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"bl_out", @"set back left channel output level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"br_in", @"set back right channel input level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"br_out", @"set back right channel output level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"bc_in", @"set back center channel input level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"bc_out", @"set back center channel output level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"lfe_in", @"set lfe channel input level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"lfe_out", @"set lfe channel output level", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 10),
            new OptionDefFloat(@"allx", @"set all channel's x spread", -1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, -1, 15),
            new OptionDefFloat(@"ally", @"set all channel's y spread", -1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, -1, 15),
            new OptionDefFloat(@"fcx", @"set front center channel x spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"flx", @"set front left channel x spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"frx", @"set front right channel x spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"blx", @"set back left channel x spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"brx", @"set back right channel x spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"slx", @"set side left channel x spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"srx", @"set side right channel x spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"bcx", @"set back center channel x spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"fcy", @"set front center channel y spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"fly", @"set front left channel y spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"fry", @"set front right channel y spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"bly", @"set back left channel y spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"bry", @"set back right channel y spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"sly", @"set side left channel y spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"sry", @"set side right channel y spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefFloat(@"bcy", @"set back center channel y spread", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.06d, 15d),
            new OptionDefInt(@"win_size", @"set window size", 4096, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 1024, 65536),
            new OptionDefEnum(@"win_func", @"set window function", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 19, null, new EnumValueCollection() {
                { 0, @"rect", @"Rectangular", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 4, @"bartlett", @"Bartlett", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 1, @"hann", @"Hann", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 1, @"hanning", @"Hanning", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 2, @"hamming", @"Hamming", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 3, @"blackman", @"Blackman", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 5, @"welch", @"Welch", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 6, @"flattop", @"Flat-top", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 7, @"bharris", @"Blackman-Harris", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 8, @"bnuttall", @"Blackman-Nuttall", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 11, @"bhann", @"Bartlett-Hann", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 9, @"sine", @"Sine", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 10, @"nuttall", @"Nuttall", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 12, @"lanczos", @"Lanczos", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 13, @"gauss", @"Gauss", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 14, @"tukey", @"Tukey", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 15, @"dolph", @"Dolph-Chebyshev", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 16, @"cauchy", @"Cauchy", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 17, @"parzen", @"Parzen", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 18, @"poisson", @"Poisson", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                { 19, @"bohman", @"Bohman", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
            }),
            new OptionDefFloat(@"overlap", @"set window overlap", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0d, 1d),
        };
        /// <summary>
        /// Uses literals with the same text as ConstKey and ConstDescription; every other argument
        /// is one of the static tables above, so all instances describe the filter with the same
        /// pins, flags and definitions.
        /// </summary>
        public surround() : base(
            key: @"surround",
            description: @"Apply audio surround upmix filter",
            inputs: ConstInputs,
            outputs: ConstOutputs,
            sliceThreading: ConstSliceThreading,
            timeline: ConstTimeline,
            commands: ConstCommands,
            optionDefinitions: OptionDefinitions
        ) {
        }
        /// <summary>
        /// chl_out and chl_in are the only string options, and both define null as their default,
        /// matching DefaultValue(null) here.
        /// </summary>
        [Description("Set output channel layout")]
        [DefaultValue(null)]
        public string chl_out {
            // Reads the string store under the same key as the chl_out definition entry; the
            // setter writes under that key too.
            get => Options.String[@"chl_out"];
            set => Options.String[@"chl_out"] = value;
        }

        [Description("Set input channel layout")]
        [DefaultValue(null)]
        public string chl_in {
            get => Options.String[@"chl_in"];
            set => Options.String[@"chl_in"] = value;
        }

        /// <summary>
        /// The definition bounds this value to 0 through 10 with default 1, but the property itself
        /// applies no range check before writing to the float store.
        /// </summary>
        [Description("Set input level")]
        [DefaultValue(1)]
        public float? level_in {
            get => Options.Float[@"level_in"];
            set => Options.Float[@"level_in"] = value;
        }

        [Description("Set output level")]
        [DefaultValue(1)]
        public float? level_out {
            get => Options.Float[@"level_out"];
            set => Options.Float[@"level_out"] = value;
        }

        /// <summary>
        /// DefaultValue(true) agrees with both default forms in the definition, the bool true and
        /// the text True.
        /// </summary>
        [Description("Output LFE")]
        [DefaultValue(true)]
        public bool? lfe {
            get => Options.Bool[@"lfe"];
            set => Options.Bool[@"lfe"] = value;
        }

        /// <summary>
        /// lfe_low ranges over 0 to 256 with default 128, while lfe_high ranges over 0 to 512 with
        /// default 256, so the defaults put the low cut off at half the high one. The two are set
        /// independently; nothing in this class relates one to the other.
        /// </summary>
        [Description("LFE low cut off")]
        [DefaultValue(128)]
        public int? lfe_low {
            get => Options.Int[@"lfe_low"];
            set => Options.Int[@"lfe_low"] = value;
        }

        [Description("LFE high cut off")]
        [DefaultValue(256)]
        public int? lfe_high {
            get => Options.Int[@"lfe_high"];
            set => Options.Int[@"lfe_high"] = value;
        }

        /// <summary>
        /// Stored in the integer store rather than as an enum. The default 0 corresponds to
        /// lfe_modeEnum.add.
        /// </summary>
        [Description("Set LFE channel mode")]
        [DefaultValue(0)]
        public lfe_modeEnum? lfe_mode {
            // A C# cast from int? to an enum type does not check that the value is defined, so a
            // stored number other than 0 or 1 comes back as an unnamed lfe_modeEnum value. Null
            // passes through both this cast and the setter's cast unchanged.
            get => (lfe_modeEnum?)Options.Int[@"lfe_mode"];
            set => Options.Int[@"lfe_mode"] = (int?)value;
        }

        /// <summary>
        /// The definition bounds angle to 0 through 360 degrees' worth of float range, defaulting
        /// to 90.
        /// </summary>
        [Description("Set soundfield transform angle")]
        [DefaultValue(90)]
        public float? angle {
            get => Options.Float[@"angle"];
            set => Options.Float[@"angle"] = value;
        }

        /// <summary>
        /// Per-channel level pairs start here: front center, front left, front right, side left,
        /// side right, back left, back right, back center and LFE each get an _in and an _out
        /// float. That makes eighteen properties, each defaulting to 1 within 0 to 10, in the same
        /// order as the definition table.
        /// </summary>
        [Description("Set front center channel input level")]
        [DefaultValue(1)]
        public float? fc_in {
            get => Options.Float[@"fc_in"];
            set => Options.Float[@"fc_in"] = value;
        }

        [Description("Set front center channel output level")]
        [DefaultValue(1)]
        public float? fc_out {
            get => Options.Float[@"fc_out"];
            set => Options.Float[@"fc_out"] = value;
        }

        [Description("Set front left channel input level")]
        [DefaultValue(1)]
        public float? fl_in {
            get => Options.Float[@"fl_in"];
            set => Options.Float[@"fl_in"] = value;
        }

        [Description("Set front left channel output level")]
        [DefaultValue(1)]
        public float? fl_out {
            get => Options.Float[@"fl_out"];
            set => Options.Float[@"fl_out"] = value;
        }

        [Description("Set front right channel input level")]
        [DefaultValue(1)]
        public float? fr_in {
            get => Options.Float[@"fr_in"];
            set => Options.Float[@"fr_in"] = value;
        }

        [Description("Set front right channel output level")]
        [DefaultValue(1)]
        public float? fr_out {
            get => Options.Float[@"fr_out"];
            set => Options.Float[@"fr_out"] = value;
        }

        /// <summary>
        /// The side, back and LFE pairs repeat the same pattern. The key string is the only thing
        /// telling one property from another, so a copied block needs both its getter key and its
        /// setter key changed together.
        /// </summary>
        [Description("Set side left channel input level")]
        [DefaultValue(1)]
        public float? sl_in {
            get => Options.Float[@"sl_in"];
            set => Options.Float[@"sl_in"] = value;
        }

        [Description("Set side left channel output level")]
        [DefaultValue(1)]
        public float? sl_out {
            get => Options.Float[@"sl_out"];
            set => Options.Float[@"sl_out"] = value;
        }

        [Description("Set side right channel input level")]
        [DefaultValue(1)]
        public float? sr_in {
            get => Options.Float[@"sr_in"];
            set => Options.Float[@"sr_in"] = value;
        }

        [Description("Set side right channel output level")]
        [DefaultValue(1)]
        public float? sr_out {
            get => Options.Float[@"sr_out"];
            set => Options.Float[@"sr_out"] = value;
        }

        [Description("Set back left channel input level")]
        [DefaultValue(1)]
        public float? bl_in {
            get => Options.Float[@"bl_in"];
            set => Options.Float[@"bl_in"] = value;
        }

        [Description("Set back left channel output level")]
        [DefaultValue(1)]
        public float? bl_out {
            get => Options.Float[@"bl_out"];
            set => Options.Float[@"bl_out"] = value;
        }

        [Description("Set back right channel input level")]
        [DefaultValue(1)]
        public float? br_in {
            get => Options.Float[@"br_in"];
            set => Options.Float[@"br_in"] = value;
        }

        [Description("Set back right channel output level")]
        [DefaultValue(1)]
        public float? br_out {
            get => Options.Float[@"br_out"];
            set => Options.Float[@"br_out"] = value;
        }

        [Description("Set back center channel input level")]
        [DefaultValue(1)]
        public float? bc_in {
            get => Options.Float[@"bc_in"];
            set => Options.Float[@"bc_in"] = value;
        }

        [Description("Set back center channel output level")]
        [DefaultValue(1)]
        public float? bc_out {
            get => Options.Float[@"bc_out"];
            set => Options.Float[@"bc_out"] = value;
        }

        /// <summary>
        /// lfe_in and lfe_out are plain level floats like the other pairs; they are separate
        /// options from the lfe bool and from lfe_low, lfe_high and lfe_mode.
        /// </summary>
        [Description("Set lfe channel input level")]
        [DefaultValue(1)]
        public float? lfe_in {
            get => Options.Float[@"lfe_in"];
            set => Options.Float[@"lfe_in"] = value;
        }

        [Description("Set lfe channel output level")]
        [DefaultValue(1)]
        public float? lfe_out {
            get => Options.Float[@"lfe_out"];
            set => Options.Float[@"lfe_out"] = value;
        }

        /// <summary>
        /// allx and ally default to -1 within -1 to 15, so their default lies below the 0.06
        /// minimum of every per-channel spread. DefaultValue(-1) is written as an int literal
        /// although the property is float?.
        /// </summary>
        [Description("Set all channel's x spread")]
        [DefaultValue(-1)]
        public float? allx {
            get => Options.Float[@"allx"];
            set => Options.Float[@"allx"] = value;
        }

        [Description("Set all channel's y spread")]
        [DefaultValue(-1)]
        public float? ally {
            get => Options.Float[@"ally"];
            set => Options.Float[@"ally"] = value;
        }

        /// <summary>
        /// Per-channel x spreads follow for fc, fl, fr, bl, br, sl, sr and bc, each defaulting to
        /// 0.5 within 0.06 to 15. Back channels come before side channels here, unlike the level
        /// pairs, and there is no LFE spread.
        /// </summary>
        [Description("Set front center channel x spread")]
        [DefaultValue(0.5)]
        public float? fcx {
            get => Options.Float[@"fcx"];
            set => Options.Float[@"fcx"] = value;
        }

        [Description("Set front left channel x spread")]
        [DefaultValue(0.5)]
        public float? flx {
            get => Options.Float[@"flx"];
            set => Options.Float[@"flx"] = value;
        }

        [Description("Set front right channel x spread")]
        [DefaultValue(0.5)]
        public float? frx {
            get => Options.Float[@"frx"];
            set => Options.Float[@"frx"] = value;
        }

        [Description("Set back left channel x spread")]
        [DefaultValue(0.5)]
        public float? blx {
            get => Options.Float[@"blx"];
            set => Options.Float[@"blx"] = value;
        }

        [Description("Set back right channel x spread")]
        [DefaultValue(0.5)]
        public float? brx {
            get => Options.Float[@"brx"];
            set => Options.Float[@"brx"] = value;
        }

        [Description("Set side left channel x spread")]
        [DefaultValue(0.5)]
        public float? slx {
            get => Options.Float[@"slx"];
            set => Options.Float[@"slx"] = value;
        }

        [Description("Set side right channel x spread")]
        [DefaultValue(0.5)]
        public float? srx {
            get => Options.Float[@"srx"];
            set => Options.Float[@"srx"] = value;
        }

        [Description("Set back center channel x spread")]
        [DefaultValue(0.5)]
        public float? bcx {
            get => Options.Float[@"bcx"];
            set => Options.Float[@"bcx"] = value;
        }

        /// <summary>
        /// The y spreads cover the same eight channels, in the same order as the x spreads, with
        /// the same 0.5 default and the same 0.06 to 15 range.
        /// </summary>
        [Description("Set front center channel y spread")]
        [DefaultValue(0.5)]
        public float? fcy {
            get => Options.Float[@"fcy"];
            set => Options.Float[@"fcy"] = value;
        }

        [Description("Set front left channel y spread")]
        [DefaultValue(0.5)]
        public float? fly {
            get => Options.Float[@"fly"];
            set => Options.Float[@"fly"] = value;
        }

        [Description("Set front right channel y spread")]
        [DefaultValue(0.5)]
        public float? fry {
            get => Options.Float[@"fry"];
            set => Options.Float[@"fry"] = value;
        }

        [Description("Set back left channel y spread")]
        [DefaultValue(0.5)]
        public float? bly {
            get => Options.Float[@"bly"];
            set => Options.Float[@"bly"] = value;
        }

        [Description("Set back right channel y spread")]
        [DefaultValue(0.5)]
        public float? bry {
            get => Options.Float[@"bry"];
            set => Options.Float[@"bry"] = value;
        }

        [Description("Set side left channel y spread")]
        [DefaultValue(0.5)]
        public float? sly {
            get => Options.Float[@"sly"];
            set => Options.Float[@"sly"] = value;
        }

        [Description("Set side right channel y spread")]
        [DefaultValue(0.5)]
        public float? sry {
            get => Options.Float[@"sry"];
            set => Options.Float[@"sry"] = value;
        }

        [Description("Set back center channel y spread")]
        [DefaultValue(0.5)]
        public float? bcy {
            get => Options.Float[@"bcy"];
            set => Options.Float[@"bcy"] = value;
        }

        /// <summary>
        /// Integer option bounded to 1024 through 65536, defaulting to 4096.
        /// </summary>
        [Description("Set window size")]
        [DefaultValue(4096)]
        public int? win_size {
            get => Options.Int[@"win_size"];
            set => Options.Int[@"win_size"] = value;
        }

        /// <summary>
        /// The default 1 corresponds to both win_funcEnum.hann and win_funcEnum.hanning, since they
        /// share that value.
        /// </summary>
        [Description("Set window function")]
        [DefaultValue(1)]
        public win_funcEnum? win_func {
            // Only the number is stored, so setting hanning and reading the value back gives the
            // same result as setting hann. The two names cannot be told apart once stored.
            get => (win_funcEnum?)Options.Int[@"win_func"];
            set => Options.Int[@"win_func"] = (int?)value;
        }

        /// <summary>
        /// A fraction bounded to 0 through 1 in the definition; the default 0.5 is the midpoint of
        /// that range.
        /// </summary>
        [Description("Set window overlap")]
        [DefaultValue(0.5)]
        public float? overlap {
            get => Options.Float[@"overlap"];
            set => Options.Float[@"overlap"] = value;
        }

        /// <summary>
        /// The values mirror the lfe_mode entries in the definition table, add as 0 and sub as 1.
        /// </summary>
        public enum lfe_modeEnum : int {
            /// <summary>
            /// The @ prefix makes add an ordinary identifier; add is only a contextual keyword, so
            /// the name is legal either way.
            /// </summary>
            [Description("Just add LFE channel")]
            @add = 0,
            [Description("Substract LFE channel with others")]
            sub = 1,
        }

        /// <summary>
        /// Numeric values match the win_func entries in the definition table and keep that table's
        /// listing order, not numeric order. Changing a value here without the table, or the
        /// reverse, makes this property map a name to a different index than the definition does.
        /// </summary>
        public enum win_funcEnum : int {
            [Description("Rectangular")]
            rect = 0,
            [Description("Bartlett")]
            bartlett = 4,
            [Description("Hann")]
            hann = 1,
            /// <summary>
            /// Shares value 1 with hann. When two members share a value, C# does not specify which
            /// name Enum.ToString or Enum.GetName returns, so code that turns 1 back into a name
            /// may get either one.
            /// </summary>
            [Description("Hanning")]
            hanning = 1,
            [Description("Hamming")]
            hamming = 2,
            [Description("Blackman")]
            blackman = 3,
            [Description("Welch")]
            welch = 5,
            [Description("Flat-top")]
            flattop = 6,
            [Description("Blackman-Harris")]
            bharris = 7,
            [Description("Blackman-Nuttall")]
            bnuttall = 8,
            /// <summary>
            /// Value 11 is listed before sine at 9 and nuttall at 10, following the definition
            /// table's order.
            /// </summary>
            [Description("Bartlett-Hann")]
            bhann = 11,
            [Description("Sine")]
            sine = 9,
            [Description("Nuttall")]
            nuttall = 10,
            [Description("Lanczos")]
            lanczos = 12,
            [Description("Gauss")]
            gauss = 13,
            [Description("Tukey")]
            tukey = 14,
            [Description("Dolph-Chebyshev")]
            dolph = 15,
            [Description("Cauchy")]
            cauchy = 16,
            [Description("Parzen")]
            parzen = 17,
            [Description("Poisson")]
            poisson = 18,
            /// <summary>
            /// Value 19 is the maximum the win_func definition allows, and every value from 0 up to
            /// it has at least one member here.
            /// </summary>
            [Description("Bohman")]
            bohman = 19,
        }
    }
}
