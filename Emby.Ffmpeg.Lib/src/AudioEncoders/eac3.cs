/*
 * Describes an E-AC-3 audio encoder to the rest of the library as a fixed capability record plus a
 * set of typed, nullable encoder options. The constructor hands the constants and the static
 * OptionDefinitions collection to AudioEncoderBase. Each property then reads and writes the
 * instance's Options store under the same string that names its AvOption entry. Enum-typed
 * properties convert between their enum and an integer slot with plain casts, so the stored value
 * is always an int. Adding an option means adding an AvOption entry, a property keyed by the
 * identical name, and an enum when the value has named choices.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Media.Model.Enums;
using System;
using System.Text;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Extensions;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    /// <summary>
    /// The class declares no instance fields of its own; every option value it exposes lives in the
    /// Options store inherited from AudioEncoderBase.
    /// </summary>
    [Serializable()]
    public sealed class eac3: AudioEncoderBase
    {

        #region enums
        /// <summary>
        /// Named values for room_type; the property writes the integer, not the member name, into
        /// the Int slot. A stored -1, which is the option's declared default, casts to a
        /// room_typeEnum value with no named member.
        /// </summary>
        public enum room_typeEnum : int
        {
            /// <summary>
            /// DescriptionAttribute attaches display text to the member; the integer assigned
            /// beside it is what reaches the option store.
            /// </summary>
            [Description("Not Indicated (default)")]
            notindicated = 0,
            [Description("Large Room")]
            large = 1,
            [Description("Small Room")]
            small = 2,
        }

        /// <summary>
        /// The members are declared with on before off, but the values are explicit: off is 1 and
        /// on is 2. Reordering the members changes nothing, while renumbering them changes what
        /// gets written for the option.
        /// </summary>
        public enum dsur_modeEnum : int
        {
            [Description("Not Indicated (default)")]
            notindicated = 0,
            [Description("Dolby Surround Encoded")]
            on = 2,
            [Description("Not Dolby Surround Encoded")]
            off = 1,
        }

        /// <summary>
        /// Values run 0 to 3 in declaration order, and -1, the option's default, has no member
        /// here.
        /// </summary>
        public enum dmix_modeEnum : int
        {
            [Description("Not Indicated (default)")]
            notindicated = 0,
            [Description("Lt/Rt Downmix Preferred")]
            ltrt = 1,
            [Description("Lo/Ro Downmix Preferred")]
            loro = 2,
            [Description("Dolby Pro Logic II Downmix Preferred")]
            dplii = 3,
        }

        /// <summary>
        /// Uses the same off=1, on=2 numbering as dsur_modeEnum and adds dpliiz at 3.
        /// </summary>
        public enum dsurex_modeEnum : int
        {
            [Description("Not Indicated (default)")]
            notindicated = 0,
            [Description("Dolby Surround EX Encoded")]
            on = 2,
            [Description("Not Dolby Surround EX Encoded")]
            off = 1,
            [Description("Dolby Pro Logic IIz-encoded")]
            dpliiz = 3,
        }

        /// <summary>
        /// Follows the same 0, off=1, on=2 numbering as the other mode enums above.
        /// </summary>
        public enum dheadphone_modeEnum : int
        {
            [Description("Not Indicated (default)")]
            notindicated = 0,
            [Description("Dolby Headphone Encoded")]
            on = 2,
            [Description("Not Dolby Headphone Encoded")]
            off = 1,
        }

        /// <summary>
        /// Only 0 and 1 are named; the cast in the ad_conv_type property accepts any other integer
        /// without a check.
        /// </summary>
        public enum ad_conv_typeEnum : int
        {
            [Description("Standard (default)")]
            standard = 0,
            [Description("HDCD")]
            hdcd = 1,
        }

        /// <summary>
        /// Only auto at -1 is named, and it matches the option's default. Any other coupling value
        /// can be set only by casting an integer to this type, and the property stores that integer
        /// unchanged.
        /// </summary>
        public enum channel_couplingEnum : int
        {
            [Description("Selected by the Encoder")]
            auto = -1,
        }

        /// <summary>
        /// Same shape as channel_couplingEnum: -1 means auto, and an explicit band has to be
        /// supplied as a cast integer.
        /// </summary>
        public enum cpl_start_bandEnum : int
        {
            [Description("Selected by the Encoder")]
            auto = -1,
        }
        #endregion

        #region constants
        /// <summary>
        /// Flag pair given to every AvOption below, marking each one as an audio parameter used
        /// when encoding.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AV_OPT_FLAG_AUDIO_PARAM | AvOptionFlags.AV_OPT_FLAG_ENCODING_PARAM;
        /// <summary>
        /// Passed to the base constructor as this encoder's key; it is separate from the option
        /// names used as keys inside the Options store.
        /// </summary>
        private const string ConstKey = "eac3";
        private const string ConstDescription = "ATSC A/52 E-AC-3";
        /// <summary>
        /// Dr1 as the only general capability and no threading capability are passed through to the
        /// base unchanged.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Dr1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Sample rates in Hz, highest first. The same static array is handed to the base
        /// constructor of every instance, so writing into it would affect all of them.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[] { SampleRates.SampleRate48000, SampleRates.SampleRate44100, SampleRates.SampleRate32000 };
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[] { SampleFormats.Fltp, SampleFormats.Fltp };
        /// <summary>
        /// Eight layouts, from stereo up to the 7.1 variants; mono is not among them.
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[] { ChannelLayouts.Stereo, ChannelLayouts.Quad, ChannelLayouts.FiveOPointOne, ChannelLayouts.FiveOPointOneBack, ChannelLayouts.Hexagonal, ChannelLayouts.SevenOPointOne, ChannelLayouts.SevenOPointOneWide, ChannelLayouts.SevenOPointOneWideBack };

        /// <summary>
        /// Built once per type during static initialization and passed to every instance. Each
        /// entry pairs a name (the key its property uses), a value type, a default and ConstFlags1.
        /// It then chains metadata: a display description, a typed default matching the property's
        /// nullable type, Required set to false and, for enum-valued options, the enum type. The
        /// default appears three times, in AvDefault, in the DefaultValue metadata and in the
        /// property's DefaultValue attribute; dialnorm carries -31 in all three, so changing a
        /// default means editing each of them.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(new[]
        {
            new AvOption(name: "mixing_level", help: null, offset: 172, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Mixing Level")
                .SetMetaData(name: DefaultValue, typeof(int?), -1)
                .SetMetaData(name: Required, false),
            new AvOption(name: "room_type", help: null, offset: 180, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Room Type")
                .SetMetaData(name: DefaultValue, typeof(room_typeEnum?), -1)
                .SetMetaData(name: Required, false)
                .SetMetaData(typeof(room_typeEnum)),
            new AvOption(name: "per_frame_metadata", help: null, offset: 180, type: AvOptionType.Boolean, defaultValue: new AvDefault(defaultBooleanValue: false), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Allow Changing Metadata Per-Frame")
                .SetMetaData(name: DefaultValue, typeof(bool?), false)
                .SetMetaData(name: Required, false),
            new AvOption(name: "copyright", help: null, offset: 188, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Copyright Bit")
                .SetMetaData(name: DefaultValue, typeof(int?), -1)
                .SetMetaData(name: Required, false),
            new AvOption(name: "dialnorm", help: null, offset: 196, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -31), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Dialogue Level (dB)")
                .SetMetaData(name: DefaultValue, typeof(int?), -31)
                .SetMetaData(name: Required, false),
            new AvOption(name: "dsur_mode", help: null, offset: 204, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Dolby Surround Mode")
                .SetMetaData(name: DefaultValue, typeof(dsur_modeEnum?), -1)
                .SetMetaData(name: Required, false)
                .SetMetaData(typeof(dsur_modeEnum)),
            new AvOption(name: "original", help: null, offset: 212, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Original Bit Stream")
                .SetMetaData(name: DefaultValue, typeof(int?), -1)
                .SetMetaData(name: Required, false),
            new AvOption(name: "dmix_mode", help: null, offset: 220, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Preferred Stereo Downmix Mode")
                .SetMetaData(name: DefaultValue, typeof(dmix_modeEnum?), -1)
                .SetMetaData(name: Required, false)
                .SetMetaData(typeof(dmix_modeEnum)),
            new AvOption(name: "ltrt_cmixlev", help: null, offset: 228, type: AvOptionType.Float, defaultValue: new AvDefault(defaultDoubleValue: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Lt/Rt Center Mix Level")
                .SetMetaData(name: DefaultValue, typeof(Single?), -1)
                .SetMetaData(name: Required, false),
            new AvOption(name: "ltrt_surmixlev", help: null, offset: 236, type: AvOptionType.Float, defaultValue: new AvDefault(defaultDoubleValue: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Lt/Rt Surround Mix Level")
                .SetMetaData(name: DefaultValue, typeof(Single?), -1)
                .SetMetaData(name: Required, false),
            new AvOption(name: "loro_cmixlev", help: null, offset: 244, type: AvOptionType.Float, defaultValue: new AvDefault(defaultDoubleValue: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Lo/Ro Center Mix Level")
                .SetMetaData(name: DefaultValue, typeof(Single?), -1)
                .SetMetaData(name: Required, false),
            new AvOption(name: "loro_surmixlev", help: null, offset: 252, type: AvOptionType.Float, defaultValue: new AvDefault(defaultDoubleValue: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Lo/Ro Surround Mix Level")
                .SetMetaData(name: DefaultValue, typeof(Single?), -1)
                .SetMetaData(name: Required, false),
            new AvOption(name: "dsurex_mode", help: null, offset: 260, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Dolby Surround EX Mode")
                .SetMetaData(name: DefaultValue, typeof(dsurex_modeEnum?), -1)
                .SetMetaData(name: Required, false)
                .SetMetaData(typeof(dsurex_modeEnum)),
            new AvOption(name: "dheadphone_mode", help: null, offset: 268, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Dolby Headphone Mode")
                .SetMetaData(name: DefaultValue, typeof(dheadphone_modeEnum?), -1)
                .SetMetaData(name: Required, false)
                .SetMetaData(typeof(dheadphone_modeEnum)),
            new AvOption(name: "ad_conv_type", help: null, offset: 276, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "A/D Converter Type")
                .SetMetaData(name: DefaultValue, typeof(ad_conv_typeEnum?), -1)
                .SetMetaData(name: Required, false)
                .SetMetaData(typeof(ad_conv_typeEnum)),
            new AvOption(name: "stereo_rematrixing", help: null, offset: 284, type: AvOptionType.Boolean, defaultValue: new AvDefault(defaultBooleanValue: true), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Stereo Rematrixing")
                .SetMetaData(name: DefaultValue, typeof(bool?), true)
                .SetMetaData(name: Required, false),
            new AvOption(name: "channel_coupling", help: null, offset: 292, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Channel Coupling")
                .SetMetaData(name: DefaultValue, typeof(channel_couplingEnum?), -1)
                .SetMetaData(name: Required, false)
                .SetMetaData(typeof(channel_couplingEnum)),
            new AvOption(name: "cpl_start_band", help: null, offset: 300, type: AvOptionType.Int, defaultValue: new AvDefault(defaultI64Value: -1), flags: ConstFlags1)
                .SetMetaData(name: Description, description: "Coupling Start Band")
                .SetMetaData(name: DefaultValue, typeof(cpl_start_bandEnum?), -1)
                .SetMetaData(name: Required, false)
                .SetMetaData(typeof(cpl_start_bandEnum)),
        });
        #endregion

        #region Properties
        /// <summary>
        /// Plain int passthrough with no range check; the setter hands null or any integer straight
        /// to the Int indexer.
        /// </summary>
        [Description("Mixing Level")]
        [DefaultValue(-1)]
        public int? mixing_level
        {
            // The key must be spelled exactly as in the AvOption entry above, since that name is
            // the only link between this property and its definition.
            get => Options.Int["mixing_level"];
            set => Options.Int["mixing_level"] = value;
        }

        /// <summary>
        /// Enum view over an Int slot. The getter casts int? to room_typeEnum?, so null stays null
        /// and 1 reads back as large; the setter casts the other way, so large writes 1.
        /// </summary>
        [Description("Room Type")]
        [DefaultValue(-1)]
        public room_typeEnum? room_type
        {
            get => (room_typeEnum?)Options.Int["room_type"];
            set => Options.Int["room_type"] = (int?)value;
        }

        /// <summary>
        /// A boolean option with default false, stored through the Bool indexer rather than the Int
        /// one.
        /// </summary>
        [Description("Allow Changing Metadata Per-Frame")]
        [DefaultValue(false)]
        public bool? per_frame_metadata
        {
            get => Options.Bool["per_frame_metadata"];
            set => Options.Bool["per_frame_metadata"] = value;
        }

        [Description("Copyright Bit")]
        [DefaultValue(-1)]
        public int? copyright
        {
            get => Options.Int["copyright"];
            set => Options.Int["copyright"] = value;
        }

        /// <summary>
        /// Dialogue level in dB, declared with default -31, the only integer default here that is
        /// not -1.
        /// </summary>
        [Description("Dialogue Level (dB)")]
        [DefaultValue(-31)]
        public int? dialnorm
        {
            get => Options.Int["dialnorm"];
            set => Options.Int["dialnorm"] = value;
        }

        /// <summary>
        /// Setting on writes 2 and setting off writes 1, following the explicit enum values rather
        /// than declaration order.
        /// </summary>
        [Description("Dolby Surround Mode")]
        [DefaultValue(-1)]
        public dsur_modeEnum? dsur_mode
        {
            get => (dsur_modeEnum?)Options.Int["dsur_mode"];
            set => Options.Int["dsur_mode"] = (int?)value;
        }

        [Description("Original Bit Stream")]
        [DefaultValue(-1)]
        public int? original
        {
            get => Options.Int["original"];
            set => Options.Int["original"] = value;
        }

        /// <summary>
        /// ltrt writes 1, loro writes 2 and dplii writes 3.
        /// </summary>
        [Description("Preferred Stereo Downmix Mode")]
        [DefaultValue(-1)]
        public dmix_modeEnum? dmix_mode
        {
            get => (dmix_modeEnum?)Options.Int["dmix_mode"];
            set => Options.Int["dmix_mode"] = (int?)value;
        }

        /// <summary>
        /// Single-precision view of a Float option whose AvDefault is the double -1. The
        /// attribute's -1 is an int literal, so code comparing it with a Single? value meets two
        /// different types.
        /// </summary>
        [Description("Lt/Rt Center Mix Level")]
        [DefaultValue(-1)]
        public Single? ltrt_cmixlev
        {
            get => Options.Float["ltrt_cmixlev"];
            set => Options.Float["ltrt_cmixlev"] = value;
        }

        /// <summary>
        /// Same pattern as ltrt_cmixlev, in its own Float slot.
        /// </summary>
        [Description("Lt/Rt Surround Mix Level")]
        [DefaultValue(-1)]
        public Single? ltrt_surmixlev
        {
            get => Options.Float["ltrt_surmixlev"];
            set => Options.Float["ltrt_surmixlev"] = value;
        }

        /// <summary>
        /// The Lo/Ro pair mirrors the Lt/Rt pair above, with each level held in its own Float slot
        /// under its own key.
        /// </summary>
        [Description("Lo/Ro Center Mix Level")]
        [DefaultValue(-1)]
        public Single? loro_cmixlev
        {
            get => Options.Float["loro_cmixlev"];
            set => Options.Float["loro_cmixlev"] = value;
        }

        [Description("Lo/Ro Surround Mix Level")]
        [DefaultValue(-1)]
        public Single? loro_surmixlev
        {
            get => Options.Float["loro_surmixlev"];
            set => Options.Float["loro_surmixlev"] = value;
        }

        /// <summary>
        /// dpliiz writes 3, the one value this enum adds over the other mode enums.
        /// </summary>
        [Description("Dolby Surround EX Mode")]
        [DefaultValue(-1)]
        public dsurex_modeEnum? dsurex_mode
        {
            get => (dsurex_modeEnum?)Options.Int["dsurex_mode"];
            set => Options.Int["dsurex_mode"] = (int?)value;
        }

        [Description("Dolby Headphone Mode")]
        [DefaultValue(-1)]
        public dheadphone_modeEnum? dheadphone_mode
        {
            // The getter casts whatever integer is stored, so a value outside 0 to 2 comes back as
            // an unnamed dheadphone_modeEnum value.
            get => (dheadphone_modeEnum?)Options.Int["dheadphone_mode"];
            set => Options.Int["dheadphone_mode"] = (int?)value;
        }

        /// <summary>
        /// hdcd writes 1 and standard writes 0; values read back are cast without any range check.
        /// </summary>
        [Description("A/D Converter Type")]
        [DefaultValue(-1)]
        public ad_conv_typeEnum? ad_conv_type
        {
            get => (ad_conv_typeEnum?)Options.Int["ad_conv_type"];
            set => Options.Int["ad_conv_type"] = (int?)value;
        }

        /// <summary>
        /// The only boolean option whose default is true. The attribute, the AvDefault and the
        /// DefaultValue metadata all repeat that value.
        /// </summary>
        [Description("Stereo Rematrixing")]
        [DefaultValue(true)]
        public bool? stereo_rematrixing
        {
            get => Options.Bool["stereo_rematrixing"];
            set => Options.Bool["stereo_rematrixing"] = value;
        }

        /// <summary>
        /// Setting auto writes -1, the same as the declared default. A numeric setting goes in as
        /// (channel_couplingEnum?)n and reads back as the same integer.
        /// </summary>
        [Description("Channel Coupling")]
        [DefaultValue(-1)]
        public channel_couplingEnum? channel_coupling
        {
            get => (channel_couplingEnum?)Options.Int["channel_coupling"];
            set => Options.Int["channel_coupling"] = (int?)value;
        }

        /// <summary>
        /// Works like channel_coupling: auto stores -1, and an explicit start band round-trips as a
        /// cast integer.
        /// </summary>
        [Description("Coupling Start Band")]
        [DefaultValue(-1)]
        public cpl_start_bandEnum? cpl_start_band
        {
            get => (cpl_start_bandEnum?)Options.Int["cpl_start_band"];
            set => Options.Int["cpl_start_band"] = (int?)value;
        }

        #endregion

        #region Constructors
        /// <summary>
        /// The parameterless constructor passes the constants and the static option collection to
        /// the base by name. No per-instance setup happens here, so each option starts in whatever
        /// state the base gives the Options store.
        /// </summary>
        public eac3() : base(
            key: ConstKey,
            description: ConstDescription,
            generalCaps: ConstGeneralCaps,
            threadingCaps: ConstThreadingCaps,
            sampleRates: ConstSampleRates,
            sampleFormats: ConstSampleFormats,
            channelLayouts: ConstChannelLayouts,
            optionDefinitions: OptionDefinitions)
        {
        }
        #endregion
    }
}
