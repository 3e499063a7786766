/*
 * Registers the "mszh" decoder by passing constant metadata to VideoDecoderBase. Unlike the
 * single-threaded entries here, its flags advertise frame threading.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class mszh : VideoDecoderBase
    {
        private const string ConstKey = "mszh";
        private const string ConstDescription = "LCL (LossLess Codec Library) MSZH";
        /// <summary>
        /// FrameThreads in the general flags pairs with ThreadingCaps.Frame on the next line, so
        /// keep the two in step when editing either one.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.FrameThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public mszh() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}
