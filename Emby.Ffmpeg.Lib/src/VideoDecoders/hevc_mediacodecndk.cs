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
    /// Name: hevc_mediacodecndk. Description: H.265 MediaCodec NDK. Threading capabilities: none. Supported hardware devices: none. Supported pixel formats: none.
    /// </summary>
    [Serializable]
    public sealed class hevc_mediacodecndk : VideoDecoderBase
    {
        /// <summary>
        /// All three options carry the same flags: decoding and video parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;

        private const string ConstKey = "hevc_mediacodecndk";
        private const string ConstDescription = "H.265 MediaCodec NDK";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.None | GeneralCaps.Hardware;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Static members, including the arrays declared after this constructor, are initialized
        /// before any instance is created. ConstFlags1 is a constant and needs no ordering.
        /// </summary>
        public hevc_mediacodecndk() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// Gets the supported hardware devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] {  };

        /// <summary>
        /// Gets the supported pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] {  };

        /// <summary>
        /// Defaults: mediacodec_name and output_size null, hwdeint_mode 1 with bounds 0 and 2. Each
        /// property below uses the key written here, and its DefaultValue(1) mirrors this default,
        /// so a rename or new default must be made in both.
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
