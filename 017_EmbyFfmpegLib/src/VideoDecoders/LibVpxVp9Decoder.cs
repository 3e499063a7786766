using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// VP9 decoder keyed "libvpx-vp9". It is the only entry here with an explicit pixel format
    /// list, and it declares no options.
    /// </summary>
    [Serializable]
    public sealed class LibVpxVp9Decoder : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        private const string ConstKey = "libvpx-vp9";
        private const string ConstDescription = "libvpx VP9";
        /// <summary>
        /// Only OtherThreads is set. DrDr1 is absent, unlike the VP8 entry.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.AvCodecCapOtherThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };

        /// <summary>
        /// The 8-bit formats carry Endian.NONE and the 10- and 12-bit ones carry LITTLE, so each
        /// entry's Endian should agree with its LE suffix. The array is shared by every instance.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = {
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUV420P, Endian.NONE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUVA420P, Endian.NONE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUV422P, Endian.NONE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUVA422P, Endian.NONE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUV444P, Endian.NONE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUV420P10LE, Endian.LITTLE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUV420P12LE, Endian.LITTLE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUVA420P10LE, Endian.LITTLE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUV422P10LE, Endian.LITTLE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUVA422P10LE, Endian.LITTLE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUV422P12LE, Endian.LITTLE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUVA422P12LE, Endian.LITTLE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_YUV444P10LE, Endian.LITTLE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_GBRP, Endian.NONE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_GBRP10LE, Endian.LITTLE),
            new PixelFormat(ColorFormats.AV_PIX_FMT_GBRP12LE, Endian.LITTLE) };
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #pragma warning restore IDE1006

        /// <summary>
        /// Initializes a new instance of the <see cref="LibVpxVp9Decoder"/> class.
        /// </summary>
        public LibVpxVp9Decoder()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
