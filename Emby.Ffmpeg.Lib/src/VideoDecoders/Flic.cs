/*
 * Describes the flic video decoder to VideoDecoderBase with constant metadata: the DR1 capability
 * flag, no threading capability, and empty hardware-device, pixel-format and option lists. Nothing
 * is computed or stored per instance; the constructor only forwards these values.
 */
using System.Collections.Generic;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    //
    // Summary:
    //     Autodesk Animator Flic video (flic) (decoders: flic )
    [System.Serializable]
    public sealed class flic : Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase
    {
        private const string ConstKey = "flic";

        private const string ConstDescription = "Autodesk Animator Flic video";

        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;

        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;

        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[0];

        /// <summary>
        /// This list is empty, so flic declares no output pixel format, unlike flashsv2 and flv,
        /// which each name one.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[0];

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();

        /// <summary>
        /// Every instance hands the base the same static arrays and the same OptionDefinitions
        /// collection, so adding an item to any of them would affect all flic instances at once.
        /// </summary>
        public flic()
            : base("flic", "Autodesk Animator Flic video", new System.Nullable<Emby.Ffmpeg.Model.Enums.GeneralCaps>(Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1), new System.Nullable<Emby.Ffmpeg.Model.Enums.ThreadingCaps>(Emby.Ffmpeg.Model.Enums.ThreadingCaps.None), (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Enums.HardwareDevice>)ConstHwDevices, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Types.PixelFormat>)ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
