/*
 * Describes the mpeg2_qsv encoder to VideoEncoderBase and exposes its settings as typed
 * properties. The static constructor fills the device array, the pixel-format array and the option
 * table. C# runs it before the first instance constructor, so the base class receives populated
 * values. Every instance shares the same arrays and collection. Each property reads and writes the
 * per-instance Options store under a key taken from nameof, so a property name must stay equal to
 * its option key in OptionDefinitions.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class mpeg2_qsv : VideoEncoderBase
    {
        /// <summary>
        /// Flag set passed to every option definition below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;
        private const string ConstKey = "mpeg2_qsv";
        private const string ConstDescription = "MPEG-2 video (Intel Quick Sync Video acceleration)";
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)0x8008;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Left unassigned here and filled in the static constructor, which always runs before any
        /// instance is built.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices;
        private static readonly PixelFormat[] ConstPixelFormats;

        /// <summary>
        /// Passes only static data, so every instance describes the encoder identically and differs
        /// only in its Options values.
        /// </summary>
        public mpeg2_qsv() : base(ConstKey,
                                  ConstDescription,
                                  ConstGeneralCaps,
                                  ConstThreadingCaps,
                                  ConstHwDevices,
                                  ConstPixelFormats,
                                  OptionDefinitions)
        {
        }

        static mpeg2_qsv()
        {
            ConstHwDevices = new[] { HardwareDevice.Qsv };
            // Two accepted input formats, both with unspecified endianness.
            ConstPixelFormats = new[] { new PixelFormat(ColorFormats.nv12, Endian.Unspecified), new PixelFormat(ColorFormats.qsv, Endian.Unspecified) };
            // Each definition gives key, description, default, flags, minimum and maximum. The
            // enum ranges agree with their enums: preset 1 to 7 spans presetEnum, and profile 0 to
            // int.MaxValue contains 0, 16, 64 and 80.
            OptionDefinitions = new OptionDefCollection
            {
                new OptionDefInt("async_depth", "Maximum processing parallelism", 4, ConstFlags1, 1, int.MaxValue),
                new OptionDefInt("avbr_accuracy", "Accuracy of the AVBR ratecontrol (unit of tenth of percent)", 1, ConstFlags1, 1, 65535),
                new OptionDefInt("avbr_convergence", "Convergence of the AVBR ratecontrol (unit of 100 frames)", 1, ConstFlags1, 1, 65535),
                new OptionDefEnum("preset", "The preset", 4, ConstFlags1, 1, 7, typeof(presetEnum)),
                new OptionDefBool("forced_idr", "Forcing I frames as IDR frames", false, ConstFlags1),
                new OptionDefBool("low_power", "Enable low power mode(experimental: many limitations by mfx version, BRC modes, etc.)", null, ConstFlags1),
                new OptionDefInt("rdo", "Enable rate distortion optimization", -1, ConstFlags1, -1, 1),
                new OptionDefEnum("profile", "The profile", 0, ConstFlags1, 0, int.MaxValue, typeof(profileEnum)),
            };
        }

        /// <summary>
        /// Assigned only in the static constructor and passed to the base constructor for every
        /// instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        [Description("The preset")]
        [DefaultValue(4)]
        public presetEnum? preset
        {
            get
            {
                // A null from the Int store means no value is held, and the property returns null.
                // Otherwise the int is cast straight to the enum, so a stored 4 reads back as
                // medium.
                var result = Options.Int[nameof(preset)];
                return result == null ? null : (presetEnum?) result.Value;
            }
            // A null preset casts to a null int? and is passed through unchanged; slow is stored
            // as 3.
            set => Options.Int[nameof(preset)] = (int?) value;
        }

        [Description("The profile")]
        [DefaultValue(0)]
        public profileEnum? profile
        {
            get
            {
                // Same pattern as preset: a stored 64 reads back as main.
                var result = Options.Int[nameof(profile)];
                return result == null ? null : (profileEnum?) result.Value;
            }
            // Stores the enum's numeric value, so high becomes 16, not its position in the
            // declaration.
            set => Options.Int[nameof(profile)] = (int?) value;
        }

        [Description("Maximum processing parallelism")]
        [DefaultValue(4)]
        public int? async_depth
        {
            // Plain pass-through with no conversion; the 1 to int.MaxValue range lives only in the
            // definition.
            get => Options.Int[nameof(async_depth)];
            set => Options.Int[nameof(async_depth)] = value;
        }

        [Description("Accuracy of the AVBR ratecontrol (unit of tenth of percent)")]
        [DefaultValue(1)]
        public int? avbr_accuracy
        {
            get => Options.Int[nameof(avbr_accuracy)];
            set => Options.Int[nameof(avbr_accuracy)] = value;
        }

        [Description("Convergence of the AVBR ratecontrol (unit of 100 frames)")]
        [DefaultValue(1)]
        public int? avbr_convergence
        {
            get => Options.Int[nameof(avbr_convergence)];
            set => Options.Int[nameof(avbr_convergence)] = value;
        }

        [Description("Enable rate distortion optimization")]
        [DefaultValue(-1)]
        public int? rdo
        {
            // Definition allows only -1, 0 or 1, with -1 as the default.
            get => Options.Int[nameof(rdo)];
            set => Options.Int[nameof(rdo)] = value;
        }

        [Description("Enable low power mode(experimental: many limitations by mfx version, BRC modes, etc.)")]
        [DefaultValue(null)]
        public bool? low_power
        {
            // Uses the Bool store; its definition defaults to null rather than false.
            get => Options.Bool[nameof(low_power)];
            set => Options.Bool[nameof(low_power)] = value;
        }

        [Description("Forcing I frames as IDR frames")]
        [DefaultValue(false)]
        public bool? forced_idr
        {
            get => Options.Bool[nameof(forced_idr)];
            set => Options.Bool[nameof(forced_idr)] = value;
        }

        /// <summary>
        /// Numbering rises with speed, from veryslow = 1 to veryfast = 7, and the default 4 is
        /// medium.
        /// </summary>
        public enum presetEnum
        {
            [Description("The veryfast value")] veryfast = 7,
            [Description("The faster value")] faster = 6,
            [Description("The fast value")] fast = 5,
            [Description("The medium value")] medium = 4,
            [Description("The slow value")] slow = 3,
            [Description("The slower value")] slower = 2,
            [Description("The veryslow value")] veryslow = 1
        }

        /// <summary>
        /// Values are not in declaration order, and unknown = 0 is the definition's default.
        /// </summary>
        public enum profileEnum
        {
            [Description("The unknown value")] unknown = 0,
            [Description("The simple value")] simple = 80,
            [Description("The main value")] main = 64,
            [Description("The high value")] high = 16
        }
    }
}
