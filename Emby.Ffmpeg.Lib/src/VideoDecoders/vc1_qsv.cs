using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Class vc1_qsv.
    /// </summary>
    [Serializable]
    public sealed class vc1_qsv : VideoDecoderBase
    {
        /// <summary>
        /// The sets of enabled hardware accelerations by decoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Qsv };
        /// <summary>
        /// The sets of recognized pixel formats by decoder.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.nv12, Endian.LittleEndian), new PixelFormat(ColorFormats.p010, Endian.Unspecified), new PixelFormat(ColorFormats.yuyv422, Endian.LittleEndian), new PixelFormat(ColorFormats.qsv, Endian.LittleEndian) };

        /// <summary>
        /// A GPU-accelerated copy between video and system memory
        /// </summary>
        public enum gpu_copyEnum
        {
            /// <summary>
            /// The default value.
            /// </summary>
            [Description("The default value")]
            @default = 0,
            /// <summary>
            /// The on value.
            /// </summary>
            [Description("The on value")]
            on = 1,
            /// <summary>
            /// The off value.
            /// </summary>
            [Description("The off value")]
            off = 2,
        }

        /// <summary>
        /// The const flags1.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Decoding;
        /// <summary>
        /// The const key
        /// </summary>
        private const string ConstKey = "vc1_qsv";
        /// <summary>
        /// The const description
        /// </summary>
        private const string ConstDescription = "VC1 video (Intel Quick Sync Video acceleration)";
        /// <summary>
        /// The const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hybrid;
        /// <summary>
        /// The const threading caps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("async_depth", "Internal parallelization depth, the higher the value the higher the latency.", 4, ConstFlags1, 1, int.MaxValue),
            new OptionDefEnum("gpu_copy", "A GPU-accelerated copy between video and system memory", 0, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                { (int)gpu_copyEnum.@default, gpu_copyEnum.@default.ToString(), null, ConstFlags1 },
                { (int)gpu_copyEnum.on, gpu_copyEnum.on.ToString(), null, ConstFlags1 },
                { (int)gpu_copyEnum.off, gpu_copyEnum.off.ToString(), null, ConstFlags1 },
            }),
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="vc1_qsv"/> class.
        /// </summary>
        public vc1_qsv() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// Internal parallelization depth, the higher the value the higher the latency..
        /// </summary>
        /// <value>The async_depth.</value>
        [Description("Internal parallelization depth, the higher the value the higher the latency.")]
        [DefaultValue(4)]
        public int? async_depth
        {
            // The definition sets the range from 1 to int.MaxValue with a default of 4, so the
            // lower bound is 1 rather than 0. This property does no range check. The definition's
            // text says higher values add latency. The key comes from nameof, so a rename would
            // break the link to "async_depth".
            get => Options.Int[nameof(async_depth)];
            set => Options.Int[nameof(async_depth)] = value;
        }

        /// <summary>
        /// A GPU-accelerated copy between video and system memory.
        /// </summary>
        /// <value>The gpu_copy.</value>
        [Description("A GPU-accelerated copy between video and system memory")]
        [DefaultValue(0)]
        public gpu_copyEnum? gpu_copy
        {
            // Note that @default (0) is a separate choice from off (2), and it is also the
            // declared default. A null stored value casts to null, which is not the same as
            // @default. A stored number outside 0 through 2 still casts to a gpu_copyEnum value
            // with no named member.
            get => (gpu_copyEnum?)Options.Int[nameof(gpu_copy)];
            // The setter stores the enum's int value. Assigning null writes null rather than 0, so
            // leaving the option unset differs from choosing @default explicitly.
            set => Options.Int[nameof(gpu_copy)] = (int?)value;
        }
    }
}
