/*
 * Describes the "cavs" video decoder to VideoDecoderBase; among these decoders it is the only one
 * whose general capabilities include Truncated, set alongside DR1, with no threading declared.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class cavs : VideoDecoderBase
    {
        private const string ConstKey = "cavs";
        private const string ConstDescription = "Chinese AVS (Audio Video Standard) (AVS1-P2, JiZhun profile)";
        /// <summary>
        /// Bitwise OR combines Truncated and DR1 into one flags value, so both are set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Truncated | GeneralCaps.DR1;
        /// <summary>
        /// Threading stays None even though two general flags are set.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public cavs()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
