/*
 * Registers the bitpacked encoder with VideoEncoderBase. Its key, capabilities, threading mode,
 * hardware list, pixel formats and empty option table are all fixed constants.
 */
using System;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class bitpacked : VideoEncoderBase
    {
        private const string ConstKey = "bitpacked";
        private const string ConstDescription = "Bitpacked";
        /// <summary>
        /// OtherThreads together with ThreadingCaps.Frame below makes this the only encoder here
        /// that declares any threading support.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.OtherThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        /// <summary>
        /// One input format: 10-bit 4:2:2 planar YUV, tagged little-endian.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]{
            new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian),
        };

        public bitpacked()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// The option collection is empty but still shared statically by every bitpacked instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
