/*
 * Describes the libvpx VP9 decoder for VideoDecoderBase: key "libvpx-vp9", OtherThreads as its
 * only general cap, no threading caps or hardware devices, and an explicit list of sixteen pixel
 * formats. The parameterless constructor forwards these static values unchanged, so all instances
 * share the same arrays and option collection.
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
    public sealed class LibVpxVp9Decoder : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        private const string ConstKey = "libvpx-vp9";
        private const string ConstDescription = "libvpx VP9";
        /// <summary>
        /// Only OtherThreads is set; DR1 is not part of this value.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.OtherThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };

        /// <summary>
        /// All sixteen entries follow one pattern, and each entry names a byte order alongside its
        /// color format. The six formats without a bit-depth suffix (yuv420p, yuva420p, yuv422p,
        /// yuva422p, yuv444p, gbrp) use Endian.Unspecified. The ten formats with a 10 or 12 suffix
        /// use Endian.LittleEndian.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = {
            new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuva420p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuva422p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv420p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv420p12, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuva420p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuva422p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv422p12, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuva422p12, Endian.LittleEndian),
            new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.gbrp, Endian.Unspecified),
            new PixelFormat(ColorFormats.gbrp10, Endian.LittleEndian),
            new PixelFormat(ColorFormats.gbrp12, Endian.LittleEndian) };
        /// <summary>
        /// Empty; the decoder declares no options.
        /// </summary>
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
