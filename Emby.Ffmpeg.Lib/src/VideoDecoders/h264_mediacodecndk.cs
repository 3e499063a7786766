#pragma warning disable CS1591
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Name: h264_mediacodecndk. Description: H.264 MediaCodec NDK. Threading capabilities: none. Supported hardware devices: none. Supported pixel formats: none.
    /// </summary>
    [Serializable]
    public sealed class h264_mediacodecndk : VideoDecoderBase
    {
        /// <summary>
        /// Every option here is marked as both a decoding and a video parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;

        private const string ConstKey = "h264_mediacodecndk";
        private const string ConstDescription = "H.264 MediaCodec NDK";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.None | GeneralCaps.Hardware;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// OptionDefinitions and the arrays are static and initialized before this runs.
        /// ConstFlags1 is a compile-time constant, so its position in the file does not matter.
        /// </summary>
        public h264_mediacodecndk() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// Gets the supported hardware devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] {  };

        /// <summary>
        /// Gets the supported pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] {  };

        /// <summary>
        /// hwdeint_mode defaults to 1 with bounds 0 and 2, and the other two default to null. The
        /// properties below read and write Options under these same keys, and DefaultValue(1)
        /// repeats the default, so change names and defaults in both places.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("mediacodec_name","Name of the MediaCodec codec to use", null, ConstFlags1),
            new OptionDefInt("hwdeint_mode","Used for setting deinterlace mode in MediaCodecNDKDecoder", 1, ConstFlags1, 0, 2),
            new OptionDefImageSize("output_size","Output width/height", null, ConstFlags1)
        };

        /// <summary>
        /// Name of the MediaCodec codec to use
        /// </summary>
        [System.ComponentModel.Description("Name of the MediaCodec codec to use")]
        public string mediacodec_name { get => Options.String["mediacodec_name"]; set => Options.String["mediacodec_name"] = value; }

        /// <summary>
        /// Used for setting deinterlace mode in MediaCodecNDKDecoder
        /// </summary>
        [System.ComponentModel.Description("Used for setting deinterlace mode in MediaCodecNDKDecoder")]
        [System.ComponentModel.DefaultValue(1)]
        public int? hwdeint_mode { get => Options.Int["hwdeint_mode"]; set => Options.Int["hwdeint_mode"] = value; }

        /// <summary>
        /// Output width/height
        /// </summary>
        [System.ComponentModel.Description("Output width/height")]
        public System.Drawing.Size? output_size { get => Options.ImageSize["output_size"]; set => Options.ImageSize["output_size"] = value; }
    }
}
#pragma warning restore CS1591
