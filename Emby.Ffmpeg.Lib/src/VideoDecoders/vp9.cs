/*
 * Describes the software VP9 decoder, which declares no hardware device, no fixed pixel formats
 * and no options. The base class therefore receives empty arrays and an empty definitions
 * collection.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class vp9 : VideoDecoderBase
    {
        private const string ConstKey = "vp9";
        private const string ConstDescription = "Google VP9";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.VariableFrameSize;
        /// <summary>
        /// Both frame and slice threading are allowed, combined by bitwise OR.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame | ThreadingCaps.Slice;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = Array.Empty<Media.Model.Types.PixelFormat>();

        public vp9() : base(
            ConstKey, ConstDescription,
            ConstGeneralCaps, ConstThreadingCaps,
            ConstHwDevices, ConstPixelFormats, OptionDefinitions
            )
        {
        }

        /// <summary>
        /// The collection is empty but not null, so code that walks the options gets nothing to
        /// list.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
