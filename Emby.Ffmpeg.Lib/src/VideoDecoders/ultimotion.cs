using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class ultimotion : VideoDecoderBase
    {
        private const string ConstKey = "ultimotion";

        private const string ConstDescription = "IBM UltiMotion";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Hands the base the same values held in the Const fields, written inline, so both must be
        /// kept in step.
        /// </summary>
        public ultimotion()
            : base("ultimotion", "IBM UltiMotion", GeneralCaps.FrameThreads, ThreadingCaps.None, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
