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
    /// Name: mpeg2_mediacodecndk. Description: MPEG-2 MediaCodec NDK. Threading capabilities: none. Supported hardware devices: none. Supported pixel formats: none.
    /// </summary>
    [Serializable]
    public sealed class mpeg2_mediacodecndk : VideoDecoderBase
    {
        /// <summary>
        /// Both flags apply to every option: each is a decoding, video-only parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;

        private const string ConstKey = "mpeg2_mediacodecndk";
        private const string ConstDescription = "MPEG-2 MediaCodec NDK";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.None | GeneralCaps.Hardware;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The static arrays and OptionDefinitions are ready before this constructor runs, whatever
        /// their place in the file. ConstFlags1 is compile-time and needs no ordering.
        /// </summary>
        public mpeg2_mediacodecndk() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// Gets the supported hardware devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] {  };

        /// <summary>
        /// Gets the supported pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] {  };

        /// <summary>
        /// mediacodec_name and output_size default to null, and hwdeint_mode defaults to 1 with
        /// bounds 0 and 2. The properties below index Options by these exact keys, and
        /// DefaultValue(1) restates the default, so keep both sides matching.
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
