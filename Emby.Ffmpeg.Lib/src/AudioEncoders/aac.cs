/*
 * Describes the built-in AAC audio encoder to the wrapper: a fixed key, description, capability
 * flags, sample-format list and a static option table are handed once to the AudioEncoderBase
 * constructor. Typed nullable properties then read and write the instance's Options store under
 * the same string keys that the option table declares, so a key renamed in one place must be
 * renamed in the other. Enum-typed properties cast between the stored int? and a nested enum, so
 * an unset option stays null on both sides.
 */
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class aac : AudioEncoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        private const string ConstKey = "aac";
        private const string ConstDescription = "AAC (Advanced Audio Coding)";
        /// <summary>
        /// Flags named after FFmpeg codec capabilities: Delay marks an encoder that holds back
        /// frames and is drained at end of input, and SmallLastFrame allows the final frame to
        /// carry fewer samples than a full frame.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Zero-length rather than null, so the base always receives an array; the channel-layout
        /// list below follows the same pattern.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// Planar 32-bit float is the only sample format declared for this encoder.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.FLTP
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        /// <summary>
        /// The static OptionDefinitions property is initialised before any instance exists, so it
        /// is already built when it is passed to the base here.
        /// </summary>
        public aac() :
            base(
                ConstKey,
                ConstDescription,
                ConstGeneralCaps,
                ConstThreadingCaps,
                ConstSampleRates,
                ConstSampleFormats,
                ConstChannelLayouts,
                OptionDefinitions)
        {
        }

        /// <summary>
        /// Each entry gives key, description, default and flags; enum entries also give the allowed
        /// range and named values. For example, aac_coder defaults to 1 (twoloop) within 0 to 2,
        /// aac_ms has a null default, and the stereo and noise tools default to true while ltp,
        /// pred and pce default to false.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("aac_coder", "Coding algorithm", 1,
                AvOptionFlags.AudioParam | AvOptionFlags.Encoding, 0, 2, null, new EnumValueCollection
                {
                    {0, "anmr", "ANMR method", AvOptionFlags.AudioParam | AvOptionFlags.Encoding},
                    {1, "twoloop", "Two loop searching method", AvOptionFlags.AudioParam | AvOptionFlags.Encoding},
                    {2, "fast", "Default fast search", AvOptionFlags.AudioParam | AvOptionFlags.Encoding}
                }),
            new OptionDefBool("aac_ms", "Force M/S stereo coding", null, "true|false",
                AvOptionFlags.AudioParam | AvOptionFlags.Encoding),
            new OptionDefBool("aac_is", "Intensity stereo coding", true, "true|false",
                AvOptionFlags.AudioParam | AvOptionFlags.Encoding),
            new OptionDefBool("aac_pns", "Perceptual noise substitution", true, "true|false",
                AvOptionFlags.AudioParam | AvOptionFlags.Encoding),
            new OptionDefBool("aac_tns", "Temporal noise shaping", true, "true|false",
                AvOptionFlags.AudioParam | AvOptionFlags.Encoding),
            new OptionDefBool("aac_ltp", "Long term prediction", false, "true|false",
                AvOptionFlags.AudioParam | AvOptionFlags.Encoding),
            new OptionDefBool("aac_pred", "AAC-Main prediction", false, "true|false",
                AvOptionFlags.AudioParam | AvOptionFlags.Encoding),
            new OptionDefBool("aac_pce", "Forces the use of PCEs", false, "true|false",
                AvOptionFlags.AudioParam | AvOptionFlags.Encoding)
        };

        /// <summary>
        /// DefaultValue(1) matches the table default, which is twoloop. The getter casts the stored
        /// int without a range check, so any integer in the store comes back as an enum value, even
        /// one outside 0 to 2.
        /// </summary>
        [DefaultValue(1)]
        [Description("Coding algorithm")]
        public aac_coderEnum? aac_coder
        {
            get => (aac_coderEnum?) Options.Int["aac_coder"];
            set => Options.Int["aac_coder"] = (int?) value;
        }

        /// <summary>
        /// The numbers must stay equal to the values in the aac_coder EnumValueCollection, because
        /// the property stores and reads them as plain ints.
        /// </summary>
        public enum aac_coderEnum : int
        {
            [Description("ANMR method")] anmr = 0,

            [Description("Two loop searching method")]
            twoloop = 1,

            [Description("Default fast search")] fast = 2,
        }

        /// <summary>
        /// Unlike the other switches, this one has no true or false default, matching the null
        /// default in the table, so it reads null until a value is set.
        /// </summary>
        [DefaultValue(null)]
        [Description("Force M/S stereo coding")]
        public bool? aac_ms
        {
            get => Options.Bool["aac_ms"];
            set => Options.Bool["aac_ms"] = value;
        }

        /// <summary>
        /// Defaults to true, like aac_pns and aac_tns below.
        /// </summary>
        [DefaultValue(true)]
        [Description("Intensity stereo coding")]
        public bool? aac_is
        {
            get => Options.Bool["aac_is"];
            set => Options.Bool["aac_is"] = value;
        }

        [DefaultValue(true)]
        [Description("Perceptual noise substitution")]
        public bool? aac_pns
        {
            get => Options.Bool["aac_pns"];
            set => Options.Bool["aac_pns"] = value;
        }

        [DefaultValue(true)]
        [Description("Temporal noise shaping")]
        public bool? aac_tns
        {
            get => Options.Bool["aac_tns"];
            set => Options.Bool["aac_tns"] = value;
        }

        /// <summary>
        /// Defaults to false, like aac_pred and aac_pce below.
        /// </summary>
        [DefaultValue(false)]
        [Description("Long term prediction")]
        public bool? aac_ltp
        {
            get => Options.Bool["aac_ltp"];
            set => Options.Bool["aac_ltp"] = value;
        }

        [DefaultValue(false)]
        [Description("AAC-Main prediction")]
        public bool? aac_pred
        {
            get => Options.Bool["aac_pred"];
            set => Options.Bool["aac_pred"] = value;
        }

        [DefaultValue(false)]
        [Description("Forces the use of PCEs")]
        public bool? aac_pce
        {
            get => Options.Bool["aac_pce"];
            set => Options.Bool["aac_pce"] = value;
        }
    }
}
