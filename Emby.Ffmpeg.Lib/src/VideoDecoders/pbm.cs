/*
 * Supplies the "pbm" image decoder's constant metadata to VideoDecoderBase. The constructor is its
 * only code and passes seven arguments in the base class's order.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class pbm : VideoDecoderBase
    {
        private const string ConstKey = "pbm";
        private const string ConstDescription = "PBM (Portable BitMap) image";
        /// <summary>
        /// DrawHorizBand alone, with ThreadingCaps.None below, places this entry among the
        /// single-threaded ones.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public pbm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}
