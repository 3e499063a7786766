/*
 * Describes the fmvc decoder to VideoDecoderBase with constant metadata: the DR1 capability flag,
 * no threading capability, and empty hardware-device, pixel-format and option lists. The
 * constructor only forwards these values, so the class holds no state of its own.
 */
using System.Collections.Generic;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    //
    // Summary:
    //     FM Screen Capture Codec (fmvc) (decoders: fmvc )
    [System.Serializable]
    public sealed class fmvc : Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase
    {
        private const string ConstKey = "fmvc";

        private const string ConstDescription = "FM Screen Capture Codec";

        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;

        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;

        /// <summary>
        /// Zero-length rather than null, so code walking the device list finds nothing to enumerate
        /// instead of a null reference.
        /// </summary>
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[0];

        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[0];

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();

        /// <summary>
        /// All instances share the static arrays and the single OptionDefinitions collection passed
        /// here, so a change to any of them is seen by every fmvc instance.
        /// </summary>
        public fmvc()
            : base("fmvc", "FM Screen Capture Codec", new System.Nullable<Emby.Ffmpeg.Model.Enums.GeneralCaps>(Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1), new System.Nullable<Emby.Ffmpeg.Model.Enums.ThreadingCaps>(Emby.Ffmpeg.Model.Enums.ThreadingCaps.None), (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Enums.HardwareDevice>)ConstHwDevices, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Types.PixelFormat>)ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
