/*
 * Registers a video decoder keyed "h264_mmal" that has no options. OptionDefinitions is an empty
 * collection set inline, so there is no static constructor and nothing has to be built before the
 * instance constructor passes it to VideoDecoderBase.
 */
using System;

using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Enums;

using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Protocols;

using Emby.Ffmpeg.Model.Interfaces;

using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;


using Emby.Ffmpeg.Model.Features;

using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class h264_mmal : VideoDecoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;

        private const string ConstKey = "h264_mmal";
        private const string ConstDescription = "MMAL H.264 decoder wrapper";

        /// <summary>
        /// None adds no bits, so OtherThreads is the only general capability set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.OtherThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Both arrays are empty, so the base receives no hardware device and no pixel format.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        public h264_mmal() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection { };
    }
}
