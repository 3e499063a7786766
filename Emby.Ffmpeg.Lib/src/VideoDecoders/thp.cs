using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class thp : VideoDecoderBase
    {
        private const string ConstKey = "thp";

        private const string ConstDescription = "Nintendo Gamecube THP video";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// This array is zero-length and static readonly, so all instances share one empty array
        /// instead of each allocating its own.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public thp()
            : base("thp", "Nintendo Gamecube THP video", GeneralCaps.FrameThreads, ThreadingCaps.None, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
