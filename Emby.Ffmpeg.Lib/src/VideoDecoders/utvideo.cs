using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class utvideo : VideoDecoderBase
    {
        private const string ConstKey = "utvideo";

        private const string ConstDescription = "Ut Video";

        /// <summary>
        /// Combines two flags. The constructor passes the identical combination inline, so change
        /// both together.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads | GeneralCaps.Experimental;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public utvideo()
            : base("utvideo", "Ut Video", GeneralCaps.FrameThreads | GeneralCaps.Experimental, ThreadingCaps.Frame, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
