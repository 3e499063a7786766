/*
 * Registers a video decoder under the key "eatqi" by handing fixed constants to the
 * VideoDecoderBase constructor: the DR1 flag, no threading, no hardware devices, no pixel formats
 * and an empty option set.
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
    public sealed class eatqi : VideoDecoderBase
    {
        private const string ConstKey = "eatqi";
        private const string ConstDescription = "Electronic Arts TQI Video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// Stays empty, so instances expose no decoder-specific options, and every instance passes
        /// this same collection object to the base constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        
        public eatqi() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
