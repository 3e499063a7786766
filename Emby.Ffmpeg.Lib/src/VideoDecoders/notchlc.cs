/*
 * Describes the "notchlc" decoder to VideoDecoderBase. Like mszh, it declares frame threading
 * through both the FrameThreads flag and ThreadingCaps.Frame; otherwise it matches the other
 * entries.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class notchlc : VideoDecoderBase
    {
        private const string ConstKey = "notchlc";
        private const string ConstDescription = "NotchLC";
        /// <summary>
        /// The bitwise OR combines two flag values, so both DrawHorizBand and FrameThreads are set
        /// in the single constant.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.FrameThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public notchlc() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}
