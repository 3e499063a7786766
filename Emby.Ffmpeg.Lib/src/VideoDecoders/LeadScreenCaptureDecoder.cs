/*
 * Describes the LEAD Screen Capture video decoder as a set of fixed values that the parameterless
 * constructor passes unchanged to VideoDecoderBase: key "lscr", its caps, and empty
 * hardware-device, pixel-format and option lists.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class LeadScreenCaptureDecoder : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        private const string ConstKey = "lscr";
        private const string ConstDescription = "LEAD Screen Capture";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Because this array is static readonly, every decoder object of this class shares the
        /// same empty array, and no hardware device is declared.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// Stays empty because no decoder-specific options are declared; since it is static, all
        /// instances hand the same collection to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #pragma warning restore IDE1006

        /// <summary>
        /// Initializes a new instance of the <see cref="LeadScreenCaptureDecoder"/> class.
        /// </summary>
        public LeadScreenCaptureDecoder()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
