/*
 * Describes the "escape124" video decoder as constants passed to VideoDecoderBase in one
 * constructor call: DR1 as its only general capability, ThreadingCaps.None, and empty
 * hardware-device, pixel-format and option lists.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class escape124 : VideoDecoderBase
    {
        private const string ConstKey = "escape124";
        private const string ConstDescription = "Escape 124";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Static and empty, so every instance passes the same zero-length array rather than
        /// allocating its own.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        
        public escape124() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
