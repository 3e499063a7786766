/*
 * Describes an H.264 hardware video encoder that runs through the VAAPI device and exposes its
 * tunable settings as typed properties. A static constructor builds one option-definition table
 * holding names, help text, defaults, ranges and named values. Every instance hands that table to
 * the VideoEncoderBase constructor together with the key, description, capability flags, device
 * list and pixel formats. Each property reads or writes the inherited Options store under the same
 * name string used in the table, converting between nullable enums and the stored integers or
 * flags. The nested enums give the named values of the enum and flag options.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Serializable marks the type for serializers that honour this attribute. Sealed means no
    /// subclass can add to or change this encoder's option set.
    /// </summary>
    [Serializable]
    public sealed class h264_vaapi : VideoEncoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding |
                                                  AvOptionFlags.VideoParam;

        /// <summary>
        /// Name string passed to the base constructor as the encoder key. It has the same text as
        /// the class name, so renaming one without the other would make them disagree.
        /// </summary>
        private const string ConstKey = @"h264_vaapi";
        /// <summary>
        /// Human-readable label passed to the base constructor alongside the key.
        /// </summary>
        private const string ConstDescription = @"H.264/AVC (VAAPI)";

        /// <summary>
        /// The capability flags are combined with bitwise OR into one value. This expression is the
        /// only general-caps value the class gives its base, so adding or dropping a capability
        /// means editing it here.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay |
                                                     GeneralCaps.DrawHorizBand |
                                                     GeneralCaps.Hardware;

        /// <summary>
        /// None means the class reports no threading capability flag to its base.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The VAAPI device is the single hardware device listed. Readonly fixes the array
        /// reference but not its element, and every instance passes this same array to its base
        /// constructor.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
            {
                HardwareDevice.Vaapi
            };

        /// <summary>
        /// One pixel format is accepted: the VAAPI surface format with byte order left unspecified.
        /// As with the device list, every instance's base constructor receives this same readonly
        /// array.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
            {
                new PixelFormat(ColorFormats.vaapi_vld, Endian.Unspecified)
            };

        /// <summary>
        /// Runs once, before the first instance is created or the static property is first read, so
        /// OptionDefinitions is already set when the instance constructor passes it on. Each entry
        /// takes a name, help text, default and flags. Number and enum entries also take a minimum
        /// and maximum; for example, qp allows 0 to 52 and starts at 0, while quality starts at -1,
        /// the lowest value its range allows.
        /// </summary>
        static h264_vaapi()
        {
            // The rc_mode range of 0 to 6 covers exactly the seven named modes. The coder list
            // maps two names to each stored number, 0 for cavlc and vlc and 1 for cabac and ac, so
            // either spelling selects the same value. Profile and level default to -99, the bottom
            // of their ranges, which has no named entry in their lists. Sei has a null default and
            // three flag names in place of a numeric range.
            var options = new OptionDefCollection
                          {
                              new OptionDefBool(@"low_power", "Use low-power encoding mode (only available on some platforms; may not support all encoding features)", false,
                                                "False", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
                              new OptionDefInt(@"idr_interval", "Distance (in I-frames) between IDR frames", 0,
                                               AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, int.MaxValue),
                              new OptionDefInt(@"b_depth", "Maximum B-frame reference depth", 1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 1, int.MaxValue),
                              new OptionDefEnum(@"rc_mode", "Set rate control mode", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 6, null, new EnumValueCollection
                                                                                                                                                       {
                                                                                                                                                           {0, "auto", "Choose mode automatically based on other parameters", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                           {1, "CQP", "Constant-quality", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                           {2, "CBR", "Constant-bitrate", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                           {3, "VBR", "Variable-bitrate", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                           {4, "ICQ", "Intelligent constant-quality", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                           {5, "QVBR", "Quality-defined variable-bitrate", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                           {6, "AVBR", "Average variable-bitrate", AvOptionFlags.Encoding | AvOptionFlags.VideoParam}
                                                                                                                                                       }),
                              new OptionDefInt(@"qp", "Constant QP (for P-frames; scaled by qfactor/qoffset for I/B)", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 52),
                              new OptionDefInt(@"quality", "Set encode quality (trades off against speed, higher is faster)", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, int.MaxValue),
                              new OptionDefEnum(@"coder", "Entropy coder type", 1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 1, null, new EnumValueCollection
                                                                                                                                                         {
                                                                                                                                                             {0, "cavlc", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                             {1, "cabac", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                             {0, "vlc", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                             {1, "ac", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam}
                                                                                                                                                         }),
                              new OptionDefBool(@"aud", "Include AUD", false, "False", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
                              new OptionDefFlags(@"sei", "Set SEI to include", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, new FlagValueCollection
                                                                                                                                         {
                                                                                                                                             {@"identifier", "Include encoder version identifier", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                             {@"timing", "Include timing parameters (buffering_period and pic_timing)", AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                             {@"recovery_point", "Include recovery points where appropriate", AvOptionFlags.Encoding | AvOptionFlags.VideoParam}
                                                                                                                                         }),
                              new OptionDefEnum(@"profile", "Set profile (profile_idc and constraint_set*_flag)", -99, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -99, 65535, null, new EnumValueCollection
                                                                                                                                                                                         {
                                                                                                                                                                                             {578, "constrained_baseline", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                                                             {77, "main", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                                                             {100, "high", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam}
                                                                                                                                                                                         }),
                              new OptionDefEnum(@"level", "Set level (level_idc)", -99, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -99, 255, null, new EnumValueCollection
                                                                                                                                                           {
                                                                                                                                                               {10, "1", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {11, "1.1", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {12, "1.2", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {13, "1.3", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {20, "2", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {21, "2.1", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {22, "2.2", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {30, "3", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {31, "3.1", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {32, "3.2", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {40, "4", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {41, "4.1", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {42, "4.2", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {50, "5", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {51, "5.1", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {52, "5.2", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {60, "6", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {61, "6.1", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam},
                                                                                                                                                               {62, "6.2", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam}
                                                                                                                                                           })
                          };

            // A get-only static auto-property can only be assigned in a static constructor or
            // initializer, so this line is the one place the table is set. After it runs, every
            // instance refers to this same collection object.
            OptionDefinitions = options;
        }

        /// <summary>
        /// Passes the shared static table, not a copy made per instance. Each property below looks
        /// its value up by name, so its name string must match the table entry exactly.
        /// </summary>
        public h264_vaapi() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static, so callers can inspect the definitions without creating an encoder; only the
        /// static constructor assigns it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The Description and DefaultValue attributes repeat the help text and default from the
        /// table. They are separate copies, so a change to one must be copied to the other by hand.
        /// The nullable type lets null be passed through to the store as well as true or false.
        /// </summary>
        [Description("Use low-power encoding mode (only available on some platforms; may not support all encoding features)")]
        [DefaultValue(false)]
        public bool? low_power
        {
            // Reads the Bool view of Options under the key low_power, the same text as the table
            // entry.
            get => Options.Bool[@"low_power"];
            set => Options.Bool[@"low_power"] = value;
        }

        /// <summary>
        /// The table allows 0 up to int.MaxValue, with 0 as the default.
        /// </summary>
        [Description("Distance (in I-frames) between IDR frames")]
        [DefaultValue(0)]
        public int? idr_interval
        {
            get => Options.Int[@"idr_interval"];
            set => Options.Int[@"idr_interval"] = value;
        }

        /// <summary>
        /// Unlike idr_interval, the table's minimum here is 1, equal to the default, so 0 falls
        /// outside the declared range.
        /// </summary>
        [Description("Maximum B-frame reference depth")]
        [DefaultValue(1)]
        public int? b_depth
        {
            get => Options.Int[@"b_depth"];
            set => Options.Int[@"b_depth"] = value;
        }

        [Description("Set rate control mode")]
        [DefaultValue(0)]
        public rc_modeEnum? rc_mode
        {
            // The stored integer is cast straight to the enum. A stored number outside 0 to 6
            // still converts without error, yielding an rc_modeEnum value that has no named
            // member. Null stays null through both casts.
            get => (rc_modeEnum?)Options.Int[@"rc_mode"];
            set => Options.Int[@"rc_mode"] = (int?)value;
        }

        /// <summary>
        /// The table gives 0 to 52 as the range and 0 as the default.
        /// </summary>
        [Description("Constant QP (for P-frames; scaled by qfactor/qoffset for I/B)")]
        [DefaultValue(0)]
        public int? qp
        {
            get => Options.Int[@"qp"];
            set => Options.Int[@"qp"] = value;
        }

        /// <summary>
        /// The default of -1 is also the table's minimum; allowed values run upward from there to
        /// int.MaxValue.
        /// </summary>
        [Description("Set encode quality (trades off against speed, higher is faster)")]
        [DefaultValue(-1)]
        public int? quality
        {
            get => Options.Int[@"quality"];
            set => Options.Int[@"quality"] = value;
        }

        [Description("Entropy coder type")]
        [DefaultValue(1)]
        public coderEnum? coder
        {
            // Because vlc shares 0 with cavlc and ac shares 1 with cabac, a value read back
            // compares equal to both of its names. Setting coderEnum.ac stores 1, exactly as
            // coderEnum.cabac does.
            get => (coderEnum?)Options.Int[@"coder"];
            set => Options.Int[@"coder"] = (int?)value;
        }

        /// <summary>
        /// Nullable like low_power, reading and writing the Bool view under aud.
        /// </summary>
        [Description("Include AUD")]
        [DefaultValue(false)]
        public bool? aud
        {
            get => Options.Bool[@"aud"];
            set => Options.Bool[@"aud"] = value;
        }

        /// <summary>
        /// Unlike the other properties, this one is backed by the Flags view of Options and goes
        /// through FlagsConverter in both directions instead of a plain cast.
        /// </summary>
        [Description("Set SEI to include")]
        [DefaultValue(null)]
        public seiEnum? sei
        {
            // Parses the stored flags into a seiEnum whose set bits combine; for example,
            // identifier and recovery_point read back as 1 | 4 = 5.
            get => FlagsConverter.ParseAsFlags<seiEnum>(Options.Flags[@"sei"]);
            // Converts the enum, including null, through FlagsConverter before storing it, so the
            // getter parses a value that the same converter produced.
            set => Options.Flags[@"sei"] = FlagsConverter.ToFlagsString(value);
        }

        [Description("Set profile (profile_idc and constraint_set*_flag)")]
        [DefaultValue(-99)]
        public profileEnum? profile
        {
            // A stored -99, the table default, casts to a profileEnum value outside the three
            // named members, so it matches none of the names.
            get => (profileEnum?)Options.Int[@"profile"];
            set => Options.Int[@"profile"] = (int?)value;
        }

        [Description("Set level (level_idc)")]
        [DefaultValue(-99)]
        public levelEnum? level
        {
            // Same cast as profile: -99, or any unlisted number up to 255, yields an unnamed
            // levelEnum value instead of an error.
            get => (levelEnum?)Options.Int[@"level"];
            set => Options.Int[@"level"] = (int?)value;
        }

        /// <summary>
        /// Numbers match the profile entries in the table one to one; there is no member for the
        /// -99 default.
        /// </summary>
        public enum profileEnum
        {
            [Description("The constrained_baseline value")]
            constrained_baseline = 578,

            [Description("The main value")]
            main = 77,

            [Description("The high value")]
            high = 100
        }

        /// <summary>
        /// Values 0 to 6 line up with the rc_mode table entries, in the same order.
        /// </summary>
        public enum rc_modeEnum
        {
            [Description("Choose mode automatically based on other parameters")]
            auto = 0,

            [Description("Constant-quality")]
            CQP = 1,

            [Description("Constant-bitrate")]
            CBR = 2,

            [Description("Variable-bitrate")]
            VBR = 3,

            [Description("Intelligent constant-quality")]
            ICQ = 4,

            [Description("Quality-defined variable-bitrate")]
            QVBR = 5,

            [Description("Average variable-bitrate")]
            AVBR = 6
        }

        /// <summary>
        /// Flags makes each member a separate bit, so one value may combine several; for example,
        /// identifier | timing = 3, and ToString lists the set names, such as "identifier, timing".
        /// </summary>
        [Flags]
        public enum seiEnum
        {
            /// <summary>
            /// Zero means no bit is set; it is not one of the three flag names in the sei table
            /// entry.
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            [Description("Include encoder version identifier")]
            identifier = 1,

            [Description("Include timing parameters (buffering_period and pic_timing)")]
            timing = 2,

            [Description("Include recovery points where appropriate")]
            recovery_point = 4
        }

        /// <summary>
        /// Holds aliases, with two names for each stored number. Enum.ToString for 0 or 1 returns
        /// one of the two names, and callers should not depend on which one.
        /// </summary>
        public enum coderEnum
        {
            [Description("The cavlc value")]
            cavlc = 0,

            [Description("The cabac value")]
            cabac = 1,

            /// <summary>
            /// Vlc and ac repeat the numbers of cavlc and cabac, matching the table's duplicate
            /// entries.
            /// </summary>
            [Description("The vlc value")]
            vlc = 0,

            [Description("The ac value")]
            ac = 1
        }

        /// <summary>
        /// Each number is ten times the major level plus the minor digit, matching the table. For
        /// example, level "4.1" is stored as 41 and Level5_2 as 52. The table's range of -99 to 255
        /// allows numbers that have no member here.
        /// </summary>
        public enum levelEnum
        {
            [Description("The 1 value")]
            Level1 = 10,

            [Description("The 1.1 value")]
            Level1_1 = 11,

            [Description("The 1.2 value")]
            Level1_2 = 12,

            [Description("The 1.3 value")]
            Level1_3 = 13,

            [Description("The 2 value")]
            Level2 = 20,

            [Description("The 2.1 value")]
            Level2_1 = 21,

            [Description("The 2.2 value")]
            Level2_2 = 22,

            [Description("The 3 value")]
            Level3 = 30,

            [Description("The 3.1 value")]
            Level3_1 = 31,

            [Description("The 3.2 value")]
            Level3_2 = 32,

            [Description("The 4 value")]
            Level4 = 40,

            [Description("The 4.1 value")]
            Level4_1 = 41,

            [Description("The 4.2 value")]
            Level4_2 = 42,

            [Description("The 5 value")]
            Level5 = 50,

            [Description("The 5.1 value")]
            Level5_1 = 51,

            [Description("The 5.2 value")]
            Level5_2 = 52,

            [Description("The 6 value")]
            Level6 = 60,

            [Description("The 6.1 value")]
            Level6_1 = 61,

            [Description("The 6.2 value")]
            Level6_2 = 62
        }
    }
}
