/*
 * Describes the "clearvideo" decoder to VideoDecoderBase: key, description, DR1, no threading, and
 * empty hardware-device, pixel-format and option lists.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class clearvideo : VideoDecoderBase
    {
        private const string ConstKey = "clearvideo";
        private const string ConstDescription = "Iterated Systems ClearVideo";
        /// <summary>
        /// A const enum value, inlined into the constructor call.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        /// <summary>
        /// No pixel formats are listed; static, so the empty array is allocated once.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Every instance is given identical arguments, all taken from the constants above.
        /// </summary>
        public clearvideo()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
