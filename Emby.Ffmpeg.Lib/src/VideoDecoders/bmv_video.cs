/*
 * Supplies metadata for the "bmv_video" decoder: key, description, DR1 as the only general flag,
 * no threading, and no hardware devices or pixel formats.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Serializable applies to instances; static members such as OptionDefinitions are not part of
    /// an instance's serialized state.
    /// </summary>
    [Serializable]
    public sealed class bmv_video : VideoDecoderBase
    {
        /// <summary>
        /// The key keeps the underscore spelling of the class name.
        /// </summary>
        private const string ConstKey = "bmv_video";
        private const string ConstDescription = "Discworld II BMV video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public bmv_video()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
