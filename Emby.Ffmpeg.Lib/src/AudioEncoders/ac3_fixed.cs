/*
 * Describes the fixed-point AC-3 encoder keyed "ac3_fixed" to the shared audio encoder base. The
 * constructor hands the base the key, description, capability flags, one sample format, one
 * channel layout and a table of option definitions. Each public property is a typed view onto the
 * base's Options store: it reads and writes the entry whose key equals the property name.
 * Enum-typed properties store their numeric value as an int, so each enum number must match the
 * named constant in the option table. No value is range-checked in this class.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class ac3_fixed : AudioEncoderBase
    {
        #region Constructors

        /// <summary>
        /// Every argument is static, which is what allows these members to appear in the base(...)
        /// call before the instance exists. Each instance is therefore built from the same shared
        /// tables.
        /// </summary>
        public ac3_fixed() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {}

        #endregion

        #region Constants Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        private const string ConstKey = "ac3_fixed";

        private const string ConstDescription = "ATSC A/52A (AC-3)";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.ExperimentalOptions;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Left empty, so this encoder declares no particular sample rates.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates =
        {
        };

        /// <summary>
        /// S16 is the packed (interleaved) signed 16-bit format. It is the only format listed, so
        /// other sample formats are not declared as supported.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.S16
        };

        /// <summary>
        /// Only one channel layout is declared for this encoder.
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
            ChannelLayouts.Stereo
        };

        #endregion

        #region Public Static Properties Fields

        /// <summary>
        /// Each entry names an option by the key the properties below look up, then gives a label,
        /// a default and flags. Int entries add two numbers that bound the value, and the default
        /// falls inside them: mixing_level defaults to -1 within -1..111, and dialnorm defaults to
        /// -31 within -31..-1. Any trailing string/number pairs name constants. For example,
        /// dsur_mode pairs "on" with 2 and "off" with 1. Float entries carry no bounds here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFloat("center_mixlev", "Center Mix Level", 0.594604, AvOptionFlags.Encoding | AvOptionFlags.AudioParam), new OptionDefFloat("surround_mixlev", "Surround Mix Level", 0.5, AvOptionFlags.Encoding | AvOptionFlags.AudioParam), new OptionDefInt("mixing_level", "Mixing Level", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -1, 111), new OptionDefInt("room_type", "Room Type", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -1, 2, "notindicated", -1, "notindicated", 0, "large", 1, "small", 2), new OptionDefBool("per_frame_metadata", "Allow Changing Metadata Per-Frame", false, AvOptionFlags.Encoding | AvOptionFlags.AudioParam), new OptionDefInt("copyright", "Copyright Bit", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -1, 1), new OptionDefInt("dialnorm", "Dialogue Level (dB)", -31, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -31, -1), new OptionDefInt("dsur_mode", "Dolby Surround Mode", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -1, 2, "notindicated", -1, "notindicated", 0, "on", 2, "off", 1), new OptionDefInt("original", "Original Bit Stream", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -1, 1), new OptionDefInt("dmix_mode", "Preferred Stereo Downmix Mode", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -1, 3, "notindicated", -1, "notindicated", 0, "ltrt", 1, "loro", 2, "dplii", 3), new OptionDefFloat("ltrt_cmixlev", "Lt/Rt Center Mix Level", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam), new OptionDefFloat("ltrt_surmixlev", "Lt/Rt Surround Mix Level", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam), new OptionDefFloat("loro_cmixlev", "Lo/Ro Center Mix Level", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam), new OptionDefFloat("loro_surmixlev", "Lo/Ro Surround Mix Level", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam), new OptionDefInt("dsurex_mode", "Dolby Surround EX Mode", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -1, 3, "notindicated", -1, "notindicated", 0, "on", 2, "off", 1, "dpliiz", 3), new OptionDefInt("dheadphone_mode", "Dolby Headphone Mode", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -1, 2, "notindicated", -1, "notindicated", 0, "on", 2, "off", 1), new OptionDefInt("ad_conv_type", "A/D Converter Type", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -1, 1, "standard", 0, "hdcd", 1), new OptionDefBool("stereo_rematrixing", "Stereo Rematrixing", true, AvOptionFlags.Encoding | AvOptionFlags.AudioParam), new OptionDefInt("channel_coupling", "Channel Coupling", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -1, 1, "auto", -1), new OptionDefInt("cpl_start_band", "Coupling Start Band", -1, AvOptionFlags.Encoding | AvOptionFlags.AudioParam, -1, 15, "auto", -1)
        };
        #endregion

        #region Public Properties

        /// <summary>
        /// DefaultValue is metadata that designers and serializers read. It does not set the value;
        /// the stored default comes from the option table. A null assignment is written to the
        /// store unchanged.
        /// </summary>
        [Description("Center Mix Level")]
        [DefaultValue(0.594604)]
        public float? center_mixlev
        {
            // nameof ties the lookup key to the property name. Renaming the property without
            // renaming the option in OptionDefinitions would make it read and write a different
            // key.
            get => Options.Float[nameof(center_mixlev)];
            set => Options.Float[nameof(center_mixlev)] = value;
        }

        [Description("Surround Mix Level")]
        [DefaultValue(0.5)]
        public float? surround_mixlev
        {
            get => Options.Float[nameof(surround_mixlev)];
            set => Options.Float[nameof(surround_mixlev)] = value;
        }

        /// <summary>
        /// The table bounds this option to -1..111 with -1 as the default. The setter itself passes
        /// any int through.
        /// </summary>
        [Description("Mixing Level")]
        [DefaultValue(-1)]
        public int? mixing_level
        {
            get => Options.Int[nameof(mixing_level)];
            set => Options.Int[nameof(mixing_level)] = value;
        }

        /// <summary>
        /// Exposes the stored int as a room_typeEnum. A null store value stays null through the
        /// nullable casts in both directions.
        /// </summary>
        [Description("Room Type")]
        [DefaultValue(-1)]
        public room_typeEnum? room_type
        {
            // This is a plain numeric cast. An int with no matching enum member still becomes an
            // enum value carrying that number.
            get => (room_typeEnum?) Options.Int[nameof(room_type)];
            set => Options.Int[nameof(room_type)] = (int?) value;
        }

        [Description("Allow Changing Metadata Per-Frame")]
        [DefaultValue(false)]
        public bool? per_frame_metadata
        {
            get => Options.Bool[nameof(per_frame_metadata)];
            set => Options.Bool[nameof(per_frame_metadata)] = value;
        }

        [Description("Copyright Bit")]
        [DefaultValue(-1)]
        public int? copyright
        {
            get => Options.Int[nameof(copyright)];
            set => Options.Int[nameof(copyright)] = value;
        }

        /// <summary>
        /// The table bounds this option to -31..-1. Its default of -31 is the lowest value allowed.
        /// </summary>
        [Description("Dialogue Level (dB)")]
        [DefaultValue(-31)]
        public int? dialnorm
        {
            get => Options.Int[nameof(dialnorm)];
            set => Options.Int[nameof(dialnorm)] = value;
        }

        /// <summary>
        /// Setting dsur_mode to on stores 2 and setting it to off stores 1, matching the table's
        /// named constants. The stored numbers come from the enum values, not from the order the
        /// members are declared in.
        /// </summary>
        [Description("Dolby Surround Mode")]
        [DefaultValue(-1)]
        public dsur_modeEnum? dsur_mode
        {
            get => (dsur_modeEnum?) Options.Int[nameof(dsur_mode)];
            set => Options.Int[nameof(dsur_mode)] = (int?) value;
        }

        [Description("Original Bit Stream")]
        [DefaultValue(-1)]
        public int? original
        {
            get => Options.Int[nameof(original)];
            set => Options.Int[nameof(original)] = value;
        }

        /// <summary>
        /// The four enum members map one-to-one onto the stored values 0 to 3 named in the table:
        /// notindicated, ltrt, loro and dplii.
        /// </summary>
        [Description("Preferred Stereo Downmix Mode")]
        [DefaultValue(-1)]
        public dmix_modeEnum? dmix_mode
        {
            get => (dmix_modeEnum?) Options.Int[nameof(dmix_mode)];
            set => Options.Int[nameof(dmix_mode)] = (int?) value;
        }

        /// <summary>
        /// This float option and the three after it all default to -1 in both the attribute and the
        /// table. The table gives them no bounds.
        /// </summary>
        [Description("Lt/Rt Center Mix Level")]
        [DefaultValue(-1)]
        public float? ltrt_cmixlev
        {
            get => Options.Float[nameof(ltrt_cmixlev)];
            set => Options.Float[nameof(ltrt_cmixlev)] = value;
        }

        [Description("Lt/Rt Surround Mix Level")]
        [DefaultValue(-1)]
        public float? ltrt_surmixlev
        {
            get => Options.Float[nameof(ltrt_surmixlev)];
            set => Options.Float[nameof(ltrt_surmixlev)] = value;
        }

        [Description("Lo/Ro Center Mix Level")]
        [DefaultValue(-1)]
        public float? loro_cmixlev
        {
            get => Options.Float[nameof(loro_cmixlev)];
            set => Options.Float[nameof(loro_cmixlev)] = value;
        }

        [Description("Lo/Ro Surround Mix Level")]
        [DefaultValue(-1)]
        public float? loro_surmixlev
        {
            get => Options.Float[nameof(loro_surmixlev)];
            set => Options.Float[nameof(loro_surmixlev)] = value;
        }

        /// <summary>
        /// The enum numbers stored here are 0, 1, 2 and 3: notindicated, off, on and dpliiz.
        /// </summary>
        [Description("Dolby Surround EX Mode")]
        [DefaultValue(-1)]
        public dsurex_modeEnum? dsurex_mode
        {
            get => (dsurex_modeEnum?) Options.Int[nameof(dsurex_mode)];
            set => Options.Int[nameof(dsurex_mode)] = (int?) value;
        }

        [Description("Dolby Headphone Mode")]
        [DefaultValue(-1)]
        public dheadphone_modeEnum? dheadphone_mode
        {
            get => (dheadphone_modeEnum?) Options.Int[nameof(dheadphone_mode)];
            set => Options.Int[nameof(dheadphone_mode)] = (int?) value;
        }

        /// <summary>
        /// The table bounds this option to -1..1. Its named constants are standard at 0 and hdcd at
        /// 1.
        /// </summary>
        [Description("A/D Converter Type")]
        [DefaultValue(-1)]
        public ad_conv_typeEnum? ad_conv_type
        {
            get => (ad_conv_typeEnum?) Options.Int[nameof(ad_conv_type)];
            set => Options.Int[nameof(ad_conv_type)] = (int?) value;
        }

        /// <summary>
        /// This is the only option in this class that defaults to true. per_frame_metadata defaults
        /// to false.
        /// </summary>
        [Description("Stereo Rematrixing")]
        [DefaultValue(true)]
        public bool? stereo_rematrixing
        {
            get => Options.Bool[nameof(stereo_rematrixing)];
            set => Options.Bool[nameof(stereo_rematrixing)] = value;
        }

        /// <summary>
        /// The enum names only auto (-1). Within the table's -1..1 range, any other number has to
        /// be assigned by casting an int to the enum.
        /// </summary>
        [Description("Channel Coupling")]
        [DefaultValue(-1)]
        public channel_couplingEnum? channel_coupling
        {
            get => (channel_couplingEnum?) Options.Int[nameof(channel_coupling)];
            set => Options.Int[nameof(channel_coupling)] = (int?) value;
        }

        /// <summary>
        /// The table bounds this option to -1..15. As with channel_coupling, only auto (-1) is
        /// named, so a specific band is set by casting an int.
        /// </summary>
        [Description("Coupling Start Band")]
        [DefaultValue(-1)]
        public cpl_start_bandEnum? cpl_start_band
        {
            get => (cpl_start_bandEnum?) Options.Int[nameof(cpl_start_band)];
            set => Options.Int[nameof(cpl_start_band)] = (int?) value;
        }

        #endregion

        #region Nested Types

        public enum room_typeEnum
        {
            [Description("Not Indicated (default)")]
            notindicated = 0,
            [Description("Large Room")]
            large = 1,
            [Description("Small Room")]
            small = 2
        }

        /// <summary>
        /// The member values are explicit: on is 2 and off is 1. Inserting members or reordering
        /// them does not change what gets stored.
        /// </summary>
        public enum dsur_modeEnum
        {
            [Description("Not Indicated (default)")]
            notindicated = 0,
            [Description("Dolby Surround Encoded")]
            on = 2,
            [Description("Not Dolby Surround Encoded")]
            off = 1
        }

        public enum dmix_modeEnum
        {
            [Description("Not Indicated (default)")]
            notindicated = 0,
            [Description("Lt/Rt Downmix Preferred")]
            ltrt = 1,
            [Description("Lo/Ro Downmix Preferred")]
            loro = 2,
            [Description("Dolby Pro Logic II Downmix Preferred")]
            dplii = 3
        }

        /// <summary>
        /// This enum extends the dsur_mode numbering with dpliiz at 3, matching the last pair in
        /// the dsurex_mode table entry.
        /// </summary>
        public enum dsurex_modeEnum
        {
            [Description("Not Indicated (default)")]
            notindicated = 0,
            [Description("Dolby Surround EX Encoded")]
            on = 2,
            [Description("Not Dolby Surround EX Encoded")]
            off = 1,
            [Description("Dolby Pro Logic IIz-encoded")]
            dpliiz = 3
        }

        public enum dheadphone_modeEnum
        {
            [Description("Not Indicated (default)")]
            notindicated = 0,
            [Description("Dolby Headphone Encoded")]
            on = 2,
            [Description("Not Dolby Headphone Encoded")]
            off = 1
        }

        /// <summary>
        /// standard (0) and hdcd (1) match the named constants in the ad_conv_type table entry.
        /// </summary>
        public enum ad_conv_typeEnum
        {
            [Description("Standard (default)")]
            standard = 0,
            [Description("HDCD")]
            hdcd = 1
        }

        /// <summary>
        /// The single member is -1, the same as the option's default.
        /// </summary>
        public enum channel_couplingEnum
        {
            [Description("Selected by the Encoder")]
            auto = -1
        }

        public enum cpl_start_bandEnum
        {
            [Description("Selected by the Encoder")]
            auto = -1
        }

        #endregion
    }
}
