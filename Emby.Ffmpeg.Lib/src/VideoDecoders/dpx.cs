/*
 * Builds an immutable decoder description for VideoDecoderBase. Only the Delay capability is set,
 * threading is None, and the hardware, pixel-format and option sets are empty, so every instance
 * holds the same data.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    ///     Structure for : dpx = DPX (Digital Picture Exchange) image (decoders: dpx )
    /// </summary>
    [Serializable]
    public sealed class dpx : VideoDecoderBase
    {
        private const string ConstKey = "dpx";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        /// <summary>
        /// No elements are allocated, and the same empty array object is reused by every instance.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"DPX (Digital Picture Exchange) image";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Each construction passes the same seven values, so two instances of this type cannot be
        /// configured differently.
        /// </summary>
        public dpx() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
