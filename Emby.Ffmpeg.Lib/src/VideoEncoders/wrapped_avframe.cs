/*
 * Registers a passthrough video encoder with the base class, declaring no general or threading
 * capabilities, no hardware devices, no pixel formats and no options, all held in static fields.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{

    [Serializable]
    public sealed class wrapped_avframe : Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase
    {
        private const string ConstKey = "wrapped_avframe";
        private const string ConstDescription = "AVFrame to AVPacket passthrough";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Ffmpeg.Model.Enums.GeneralCaps.None;
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = {

                                                                                          };

        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = {

                                                                                          };

        public wrapped_avframe() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
                                        ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// An empty collection initialized inline; static initializers run before the first
        /// instance constructor, so the base receives a collection rather than null.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
