/*
 * Registers a decoder entry made only of constants. It has the Delay flag and no threading,
 * devices, pixel formats or option definitions, and all of these go unchanged into
 * VideoDecoderBase.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    ///     Structure for : cyuv = Creative YUV (CYUV) (decoders: cyuv )
    /// </summary>
    [Serializable]
    public sealed class cyuv : VideoDecoderBase
    {
        private const string ConstKey = "cyuv";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        /// <summary>
        /// Empty arrays rather than null are passed, so the base receives valid zero-length lists.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"Creative YUV (CYUV)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Arguments are positional, so key, description, general caps, threading caps, devices,
        /// pixel formats and options must stay in the order the base constructor declares.
        /// </summary>
        public cyuv() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
