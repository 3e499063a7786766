/*
 * Describes an MPEG-2 decoder that uses Intel Quick Sync and exposes two private options as typed
 * properties. The key, capability flags, the single Qsv device and four output pixel formats go to
 * the base constructor with the static option definitions. async_depth maps directly to an integer
 * option. gpu_copy casts between the stored integer and gpu_copyEnum, and null passes through both
 * ways.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class mpeg2_qsv : VideoDecoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "mpeg2_qsv";
        private const string ConstDescription = "MPEG2VIDEO video (Intel Quick Sync Video acceleration)";
        /// <summary>
        /// Hybrid replaces the Hardware flag, and DR1 is added to Delay and AvoidProbing;
        /// ThreadingCaps.None advertises no threading mode.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hybrid;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Qsv };

        /// <summary>
        /// Three plain layouts come first, with p010 marked little-endian; the qsv surface format
        /// is listed last.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
                            {
                                 new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
                                 new PixelFormat(ColorFormats.p010, Endian.LittleEndian),
                                 new PixelFormat(ColorFormats.yuyv422, Endian.Unspecified),
                                 new PixelFormat(ColorFormats.qsv, Endian.Unspecified)
                             };

        /// <summary>
        /// Initializes a new instance of the <see cref="mpeg2_qsv" /> class.
        /// </summary>
        public mpeg2_qsv()
          : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// The @ prefix lets the C# keyword default serve as a member name; members take 0, 1 and 2
        /// in order, which match the stored option numbers.
        /// </summary>
        public enum gpu_copyEnum
        {
            [Description("The default value")]
            @default,
            [Description("The on value")]
            on,
            [Description("The off value")]
            off
        }

        /// <summary>
        /// async_depth defaults to 4 and has a minimum of 1, so 0 falls outside its declared range.
        /// gpu_copy defaults to 0 (default) within 0 to 2, and its values carry no descriptions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("async_depth", "Internal parallelization depth, the higher the value the higher the latency.", 4, 
                ConstFlags1, 1, int.MaxValue),
            new OptionDefEnum("gpu_copy", "A GPU-accelerated copy between video and system memory", 0, 
                ConstFlags1, 0, 2, 
                null, 
                new EnumValueCollection
                {
                    {0, "default", null, ConstFlags1},
                    {1, "on", null, ConstFlags1},
                    {2, "off", null, ConstFlags1},
                }
            ),

        };

        /// <summary>
        /// Values are passed through as given; the lower bound of 1 exists only in the definition.
        /// </summary>
        [Description("Internal parallelization depth, the higher the value the higher the latency.")]
        [DefaultValue(4)]
        public int? async_depth
        {
            get { return Options.Int["async_depth"]; }
            set { Options.Int["async_depth"] = value; }
        }

        [Description("A GPU-accelerated copy between video and system memory")]
        [DefaultValue(0)]
        public gpu_copyEnum? gpu_copy
        {
            get
            {
                int? value = Options.Int["gpu_copy"];
                // A null stored value returns null, not the default member.
                if (value == null ) return null;
                // A stored 2 casts to off, and a stored 1 casts to on.
                gpu_copyEnum ret = (gpu_copyEnum)value;
                return ret;
            }
            // Writing on stores 1; writing null stores null.
            set { Options.Int["gpu_copy"] = (int?)value; }
        }

    }

}
