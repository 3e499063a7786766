/*
 * Defines a decoder descriptor whose settings are all fixed at compile time. It carries Delay and
 * AvoidProbing, slice-level threading, and empty device, format and option sets, all passed
 * straight to VideoDecoderBase.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    ///     Structure for : dds = DirectDraw Surface image decoder (decoders: dds )
    /// </summary>
    [Serializable]
    public sealed class dds : VideoDecoderBase
    {
        private const string ConstKey = "dds";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"DirectDraw Surface image decoder";
        /// <summary>
        /// Two flags are OR-ed into one value. Adding a capability means OR-ing in another
        /// GeneralCaps member here.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing;
        /// <summary>
        /// Only Slice is set here, unlike decoders that OR Frame and Slice together.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public dds() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
