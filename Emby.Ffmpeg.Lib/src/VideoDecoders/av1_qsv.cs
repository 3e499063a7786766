/*
 * Describes the Intel Quick Sync AV1 decoder to the option model: capability flags, a QSV device
 * list, four pixel formats and two options. The constructor passes all of these once to
 * VideoDecoderBase. The async_depth and gpu_copy properties read and write the inherited Options
 * store under the same keys as their definitions.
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
    [Serializable]    public sealed class av1_qsv    : VideoDecoderBase    {
		/// <summary>
		/// Shared by both options and by all three gpu_copy enum values.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam
                                                 | AvOptionFlags.Decoding;
        private const string ConstKey = "av1_qsv";
        private const string ConstDescription = "AV1 video (Intel Quick Sync Video acceleration)";
        /// <summary>
        /// Four capability flags are combined into one value; this decoder declares Hybrid where
        /// the CUVID decoder declares Hardware.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1
                                                     | GeneralCaps.Delay
                                                     | GeneralCaps.AvoidProbing
                                                     | GeneralCaps.Hybrid;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices =        {
            HardwareDevice.Qsv
        };
        /// <summary>
        /// nv12, yuyv422 and qsv leave byte order unspecified, while p010 is marked little-endian.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =        {
            new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
            new PixelFormat(ColorFormats.p010, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuyv422, Endian.Unspecified),
            new PixelFormat(ColorFormats.qsv, Endian.Unspecified)
        };
        /// <summary>
        /// The first member needs the @ prefix because default is a C# keyword. Its values 0 to 2
        /// must match the collection below, since the property casts the stored int without a
        /// check.
        /// </summary>
        public enum gpu_copyEnum        {            [Description("The default value")] @default = 0,            [Description("The on value")] on = 1,            [Description("The off value")] off = 2        }

        
        public av1_qsv() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)        {        }
        /// <summary>
        /// async_depth defaults to 4 with a minimum of 1, so zero lies outside the declared range.
        /// gpu_copy defaults to 0, the default entry, over the range 0 to 2. The enum values here
        /// carry null descriptions; their text exists only in the Description attributes on
        /// gpu_copyEnum.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection        {
            new OptionDefInt(
                "async_depth",
                "Internal parallelization depth, the higher the value the higher the latency.",
                4,
                ConstFlags1,
                1,
                int.MaxValue),
            new OptionDefEnum(
                "gpu_copy",
                "A GPU-accelerated copy between video and system memory",
                0,
                ConstFlags1, 
                0,
                2,
                null,
                new EnumValueCollection        {
                    {
                        0,
                        "default",
                        null,
                        ConstFlags1
                    },
                    {
                        1,
                        "on",
                        null,
                        ConstFlags1
                    },
                    {
                        2,
                        "off",
                        null,
                        ConstFlags1
                    }
                })
        };        [DefaultValue(4)]        [Description("Internal parallelization depth, the higher the value the higher the latency.")]        public int? async_depth        {            get => Options.Int["async_depth"];            set => Options.Int["async_depth"] = value;        }

        /// <summary>
        /// The stored nullable int is cast to gpu_copyEnum?, so null stays null and 2 reads back as
        /// off; setting off stores 2.
        /// </summary>
        [DefaultValue(0)]        [Description("A GPU-accelerated copy between video and system memory")]        public gpu_copyEnum? gpu_copy        {            get => (gpu_copyEnum?)Options.Int["gpu_copy"];            set => Options.Int["gpu_copy"] = (int?)value;        }
    }}
