/*
 * Provides the "cfhd" decoder entry: its constants declare DR1 and frame threading and are
 * forwarded with empty lists to VideoDecoderBase.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class cfhd : VideoDecoderBase
    {
        private const string ConstKey = "cfhd";
        private const string ConstDescription = "GoPro CineForm HD";
        /// <summary>
        /// Combines None and DR1 with bitwise OR; DR1 is set either way.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.DR1;
        /// <summary>
        /// Frame threading is declared, unlike most decoders here, which use None.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public cfhd()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
