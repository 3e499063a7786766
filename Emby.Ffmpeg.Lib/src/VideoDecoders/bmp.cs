/*
 * Defines the "bmp" video decoder entry, whose data are all constants forwarded in a fixed
 * positional order to the VideoDecoderBase constructor.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class bmp : VideoDecoderBase
    {
        private const string ConstKey = "bmp";
        /// <summary>
        /// Human-readable text passed as the second base argument, after the key.
        /// </summary>
        private const string ConstDescription = "BMP (Windows and OS/2 bitmap)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Arguments are positional, so their order must match the base constructor's parameter
        /// list exactly.
        /// </summary>
        public bmp()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
