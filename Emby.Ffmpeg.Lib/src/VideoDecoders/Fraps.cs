/*
 * Describes the fraps decoder to VideoDecoderBase with constant metadata. It declares two
 * capability flags and frame-level threading, and passes empty hardware-device, pixel-format and
 * option lists. The constructor forwards these values and adds no per-instance state.
 */
using System.Collections.Generic;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    //
    // Summary:
    //     Fraps (fraps) (decoders: fraps )
    [System.Serializable]
    public sealed class fraps : Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase
    {
        private const string ConstKey = "fraps";

        private const string ConstDescription = "Fraps";

        /// <summary>
        /// Two flags combined by bitwise OR, so both DR1 and ChannelConf are set.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1 | Emby.Ffmpeg.Model.Enums.GeneralCaps.ChannelConf;

        /// <summary>
        /// Frame is the threading capability reported here, while every other decoder in these
        /// files reports None.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Emby.Ffmpeg.Model.Enums.ThreadingCaps.Frame;

        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[0];

        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[0];

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();

        /// <summary>
        /// The caps built inline match the constants above, including Frame threading; the arrays
        /// and OptionDefinitions are shared static references.
        /// </summary>
        public fraps()
            : base("fraps", "Fraps", new System.Nullable<Emby.Ffmpeg.Model.Enums.GeneralCaps>(Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1 | Emby.Ffmpeg.Model.Enums.GeneralCaps.ChannelConf), new System.Nullable<Emby.Ffmpeg.Model.Enums.ThreadingCaps>(Emby.Ffmpeg.Model.Enums.ThreadingCaps.Frame), (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Enums.HardwareDevice>)ConstHwDevices, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Types.PixelFormat>)ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
