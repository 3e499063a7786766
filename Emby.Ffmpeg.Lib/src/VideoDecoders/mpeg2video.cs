/*
 * Describes the software MPEG-2 video decoder and passes the base constructor its key,
 * slice-threading capability, six hardware device types and four pixel formats. The option set is
 * empty, so this class exposes no private option properties.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class mpeg2video : VideoDecoderBase
    {
        private const string ConstKey = "mpeg2video";
        private const string ConstDescription = "MPEG-2 video";
        /// <summary>
        /// SliceThreads here pairs with ThreadingCaps.Slice below; DrawHorizBand and DR1 are also
        /// set, but the Hardware and Hybrid flags are not.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps =  GeneralCaps.DrawHorizBand | GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.SliceThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;
        /// <summary>
        /// Lists six device types in total, from Dxva2 to VideoToolbox.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Dxva2, HardwareDevice.Vdpau, HardwareDevice.Vaapi, HardwareDevice.MediaCodec, HardwareDevice.Qsv, HardwareDevice.VideoToolbox };

        /// <summary>
        /// yuv420p16 is listed twice, once in each byte order; vdpau sits between the 8-bit and
        /// 16-bit formats.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
                             {
                                 new PixelFormat(ColorFormats.yuv420p, Endian.LittleEndian),
                                 new PixelFormat(ColorFormats.vdpau, Endian.LittleEndian),
                                 new PixelFormat(ColorFormats.yuv420p16, Endian.LittleEndian),
                                 new PixelFormat(ColorFormats.yuv420p16, Endian.BigEndian)
                             };

        /// <summary>
        /// Initializes a new instance of the <see cref="mpeg2video" /> class.
        /// </summary>
        public mpeg2video()
          : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Deliberately empty; the base constructor still receives a non-null collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
