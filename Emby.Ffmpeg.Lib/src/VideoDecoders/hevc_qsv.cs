/*
 * Describes Intel Quick Sync HEVC decoding as capability constants plus four decoder options,
 * which the constructor hands to VideoDecoderBase together with the static OptionDefinitions.
 * Typed properties map onto the inherited Options store through nameof, so each property name must
 * equal its option key. The two enum properties are kept as integers in the Int table and are cast
 * to nested enums on read. The layout matches hevc_cuvid and differs in the Qsv device, the Hybrid
 * and DR1 flags, and the option set.
 */
#nullable enable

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
    /// <summary>
    /// The hevc_qsv video decoder type.
    /// </summary>
    [Serializable]
    public sealed class hevc_qsv : VideoDecoderBase
    {
        #region Non-Flags Constants

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "hevc_qsv";
        private const string ConstDescription = "HEVC video (Intel Quick Sync Video acceleration)";
        /// <summary>
        /// DR1 and Hybrid appear here, whereas hevc_cuvid declares Hardware without DR1.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hybrid;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Qsv is the only hardware device type listed.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Qsv };
        /// <summary>
        /// The formats are nv12, p010, the planar yuv420p, and finally the qsv surface format; only
        /// p010 holds 16-bit samples and so is the only entry given a little-endian byte order.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.nv12, Endian.Unspecified), new PixelFormat(ColorFormats.p010, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified), new PixelFormat(ColorFormats.qsv, Endian.Unspecified) };

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="hevc_qsv"/> class.
        /// </summary>
        public hevc_qsv() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
        {
        }

        #endregion

        #region Constants & Statics

        /// <summary>
        /// Gets the OptionDefinitions property.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefInt("async_depth", "Internal parallelization depth, the higher the value the higher the latency.", 4, AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 1, int.MaxValue) ,
            new OptionDefEnum("load_plugin", "A user plugin to load in an internal session", 2, AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 0, 2, null, new EnumValueCollection()  { { 0, "none", null, AvOptionFlags.Decoding | AvOptionFlags.VideoParam } , { 1, "hevc_sw", null, AvOptionFlags.Decoding | AvOptionFlags.VideoParam } , { 2, "hevc_hw", null, AvOptionFlags.Decoding | AvOptionFlags.VideoParam }  }) ,
            new OptionDefString("load_plugins", "A :-separate list of hexadecimal plugin UIDs to load in an internal session", null, AvOptionFlags.Decoding | AvOptionFlags.VideoParam) ,
            new OptionDefEnum("gpu_copy", "A GPU-accelerated copy between video and system memory", 0, AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 0, 2, null, new EnumValueCollection()  { { 0, "default", null, AvOptionFlags.Decoding | AvOptionFlags.VideoParam } , { 1, "on", null, AvOptionFlags.Decoding | AvOptionFlags.VideoParam } , { 2, "off", null, AvOptionFlags.Decoding | AvOptionFlags.VideoParam }  }) ,
        };

        #endregion

        #region Properties

        /// <summary>
        /// The default is 4 and the definition's minimum is 1, so 0 lies outside the allowed range.
        /// The description states that a higher depth raises latency.
        /// </summary>
        [Description("Internal parallelization depth, the higher the value the higher the latency.")]
        [DefaultValue(4)]
        public int? async_depth
        {
            get => Options.Int[nameof(async_depth)];
            set => Options.Int[nameof(async_depth)] = value;
        }

        /// <summary>
        /// The default of 2 selects hevc_hw, and the definition allows values 0 through 2.
        /// </summary>
        [Description("A user plugin to load in an internal session")]
        [DefaultValue(2)]
        public load_pluginEnum? load_plugin
        {
            // A stored 2 reads back as load_pluginEnum.hevc_hw, and a null stays null through the
            // nullable cast.
            get => (load_pluginEnum?)Options.Int[nameof(load_plugin)];
            set => Options.Int[nameof(load_plugin)] = (int?)value;
        }

        /// <summary>
        /// The colon-separated list of hexadecimal UIDs is held as one unparsed string, for example
        /// two UIDs joined by a single colon.
        /// </summary>
        [Description("A :-separate list of hexadecimal plugin UIDs to load in an internal session")]
        [DefaultValue(null)]
        public string? load_plugins
        {
            get => Options.String[nameof(load_plugins)];
            set => Options.String[nameof(load_plugins)] = value;
        }

        /// <summary>
        /// The default of 0 is the member named default, which is distinct from on (1) and off (2).
        /// </summary>
        [Description("A GPU-accelerated copy between video and system memory")]
        [DefaultValue(0)]
        public gpu_copyEnum? gpu_copy
        {
            get => (gpu_copyEnum?)Options.Int[nameof(gpu_copy)];
            // Writing gpu_copyEnum.off stores the integer 2 in the shared Int table under the key
            // "gpu_copy".
            set => Options.Int[nameof(gpu_copy)] = (int?)value;
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// The @ prefix lets the C# keyword default serve as a member name; its value 0 matches the
        /// first entry of the gpu_copy definition.
        /// </summary>
        public enum gpu_copyEnum
        {
            [Description("The default value")]
            @default = 0,
            [Description("The on value")]
            on = 1,
            [Description("The off value")]
            off = 2,
        }

        /// <summary>
        /// The values 0 to 2 match the load_plugin EnumValueCollection. Those entries have null
        /// descriptions, so the Description texts here only restate the member names.
        /// </summary>
        public enum load_pluginEnum
        {
            [Description("The none value")]
            none = 0,
            [Description("The hevc_sw value")]
            hevc_sw = 1,
            [Description("The hevc_hw value")]
            hevc_hw = 2,
        }

        #endregion
    }
}
