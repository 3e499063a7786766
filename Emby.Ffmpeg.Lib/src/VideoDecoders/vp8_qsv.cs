/*
 * Describes a VP8 decoder backed by Intel Quick Sync Video, with its fixed capabilities and its
 * two tunable options. The private constants and static arrays go unchanged into the
 * VideoDecoderBase constructor, together with the static OptionDefinitions collection. The typed
 * properties read and write the instance's Options store under the same string keys that
 * OptionDefinitions declares. A key renamed in one place must therefore be renamed in the other.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class vp8_qsv : VideoDecoderBase
    {
        /// <summary>
        /// Every option below carries this pair of flags, which tags it as a video parameter used
        /// while decoding.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Decoding;
        private const string ConstKey = "vp8_qsv";
        private const string ConstDescription = "VP8 video (Intel Quick Sync Video acceleration)";
        /// <summary>
        /// The flags are combined with bitwise OR into one value; Hybrid is set here, while
        /// Hardware is not.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hybrid;
        /// <summary>
        /// default yields the enum's zero value, so no threading flag is set.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = default;
        /// <summary>
        /// Qsv is the only hardware device type declared for this decoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Qsv };
        /// <summary>
        /// These are the output pixel formats, handed to the base class in this order.
        /// </summary>
        private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = {
            new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.nv12, Media.Model.Enums.Endian.LittleEndian),
            new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.p010, Media.Model.Enums.Endian.Unspecified),
            new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.nv12, Media.Model.Enums.Endian.LittleEndian),
            new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.p010, Media.Model.Enums.Endian.LittleEndian)
        };

        /// <summary>
        /// Every descriptive argument comes from the static members above, so instances differ only
        /// in the option values stored later.
        /// </summary>
        public vp8_qsv() : base(
            ConstKey, ConstDescription,
            ConstGeneralCaps, ConstThreadingCaps,
            ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        // ReSharper disable once InconsistentNaming
        public enum gpu_copyEnum
        {
            /// <summary>
            /// The numbers 0, 1 and 2 must stay equal to the values in the gpu_copy definition,
            /// because the property converts between them by a plain cast.
            /// </summary>
            [global::System.ComponentModel.Description("The default value")]
            @default = 0,

            [global::System.ComponentModel.Description("The on value")]
            on = 1,

            [global::System.ComponentModel.Description("The off value")]
            off = 2
        }

        /// <summary>
        /// The collection is created once and shared by every instance. async_depth accepts 1 to
        /// int.MaxValue and defaults to 4; gpu_copy accepts 0 to 2 and defaults to 0.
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
        /// DefaultValue(4) repeats the default in the async_depth definition, so the two must be
        /// changed together.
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
            // A nullable cast keeps null as null and turns an integer outside 0 to 2 into an
            // unnamed enum value instead of throwing.
            get { return (gpu_copyEnum?)(this.Options.Int["gpu_copy"]); }
            set { this.Options.Int["gpu_copy"] = (int?)value; }
        }
    }
}
