/*
 * Describes the Windows Media Video V9 Screen decoder keyed mss2. Its parameterless constructor
 * hands VideoDecoderBase the fixed key, description, DR1 capability, no threading, and empty
 * device, format and option lists.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    // ReSharper disable once InconsistentNaming
    [System.Serializable]
    public sealed class mss2 : VideoDecoderBase
    {
        /// <summary>
        /// One static collection for the type, empty at creation and never filled in this class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        //
        // video decoder: 'mss2'
        //  - type: video
        //  - general-capabilities
        //   . dr1
        //  - options:
        //

        private const string ConstKey = "mss2";
        private const string ConstDescription = "MS Windows Media Video V9 Screen";
        /// <summary>
        /// DR1 alone, with no draw-horiz-band or delay flag.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        public mss2()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats,
                OptionDefinitions)
        {
        }
    }
}
