/*
 * Describes a VP9 decoder backed by Intel Quick Sync Video, with the same capabilities, device,
 * formats and options as the QSV VP8 decoder. The constants and static OptionDefinitions go
 * straight to the VideoDecoderBase constructor. The async_depth and gpu_copy properties then read
 * and write the instance's Options integer map under the keys declared in OptionDefinitions. Keys
 * and defaults must stay the same in both places.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class vp9_qsv : VideoDecoderBase
    {
        /// <summary>
        /// Both options below carry these flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Decoding;
        private const string ConstKey = "vp9_qsv";
        private const string ConstDescription = "VP9 video (Intel Quick Sync Video acceleration)";
        /// <summary>
        /// The flags are OR-combined; Hybrid is set and Hardware is not.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hybrid;
        /// <summary>
        /// This is the zero enum value, so no threading flag is set.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = default;
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Qsv };
        /// <summary>
        /// These formats are passed to the base class in the order listed.
        /// </summary>
        private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = {
            new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.nv12, Media.Model.Enums.Endian.LittleEndian),
            new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.p010, Media.Model.Enums.Endian.Unspecified),
            new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.nv12, Media.Model.Enums.Endian.LittleEndian),
            new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.p010, Media.Model.Enums.Endian.LittleEndian)
        };

        /// <summary>
        /// All descriptive arguments are static, so instances differ only in their option values.
        /// </summary>
        public vp9_qsv() : base(
            ConstKey, ConstDescription,
            ConstGeneralCaps, ConstThreadingCaps,
            ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        // ReSharper disable once InconsistentNaming
        public enum gpu_copyEnum
        {
            /// <summary>
            /// The numbers 0 to 2 must equal the values in the gpu_copy definition, since the
            /// property casts directly between them.
            /// </summary>
            [global::System.ComponentModel.Description("The default value")]
            @default = 0,

            [global::System.ComponentModel.Description("The on value")]
            on = 1,

            [global::System.ComponentModel.Description("The off value")]
            off = 2
        }

        /// <summary>
        /// async_depth runs from 1 to int.MaxValue with default 4; gpu_copy runs from 0 to 2 with
        /// default 0.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("async_depth", "Internal parallelization depth, the higher the value the higher the latency.",
                4, ConstFlags1, 1, int.MaxValue),
            new OptionDefEnum("gpu_copy", "A GPU-accelerated copy between video and system memory", 0, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                {0, "default", null, ConstFlags1},
                {1, "on", null, ConstFlags1},
                {2, "off", null, ConstFlags1}
            })
        };

        /// <summary>
        /// DefaultValue(4) must match the async_depth definition's default.
        /// </summary>
        [global::System.ComponentModel.Description("Internal parallelization depth, the higher the value the higher the latency.")]
        [global::System.ComponentModel.DefaultValue(4)]
        public int? async_depth
        {
            get { return this.Options.Int["async_depth"]; }
            set { this.Options.Int["async_depth"] = value; }
        }

        [global::System.ComponentModel.Description("A GPU-accelerated copy between video and system memory")]
        [global::System.ComponentModel.DefaultValue(0)]
        public gpu_copyEnum? gpu_copy
        {
            // A cast of a nullable int gives null for null and an unnamed enum value for any
            // integer other than 0, 1 or 2.
            get { return (gpu_copyEnum?)(this.Options.Int["gpu_copy"]); }
            set { this.Options.Int["gpu_copy"] = (int?)value; }
        }
    }
}
