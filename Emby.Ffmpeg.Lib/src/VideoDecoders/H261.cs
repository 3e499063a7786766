/*
 * Describes the h261 decoder to VideoDecoderBase with constant metadata: the DR1 capability flag,
 * no threading capability, and empty hardware-device, pixel-format and option lists. The
 * constructor forwards these values and holds no state of its own.
 */
using System.Collections.Generic;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    //
    // Summary:
    //     H.261 (h261) (decoders: h261 )
    [System.Serializable]
    public sealed class h261 : Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase
    {
        private const string ConstKey = "h261";

        private const string ConstDescription = "H.261";

        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;

        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;

        /// <summary>
        /// Zero-length arrays, not null, so the base gets empty sequences for devices and formats.
        /// </summary>
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[0];

        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[0];

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();

        /// <summary>
        /// Every instance passes the same static arrays and OptionDefinitions collection, so a
        /// change to any of them reaches all h261 instances.
        /// </summary>
        public h261()
            : base("h261", "H.261", new System.Nullable<Emby.Ffmpeg.Model.Enums.GeneralCaps>(Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1), new System.Nullable<Emby.Ffmpeg.Model.Enums.ThreadingCaps>(Emby.Ffmpeg.Model.Enums.ThreadingCaps.None), (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Enums.HardwareDevice>)ConstHwDevices, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Types.PixelFormat>)ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
