/*
 * Defines the LOCO decoder purely as constants: key "loco", its description, the DR1 general cap
 * and no threading caps reach VideoDecoderBase through the parameterless constructor.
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
    public sealed class LocoDecoder : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        private const string ConstKey = "loco";
        private const string ConstDescription = "LOCO";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Shared empty arrays: this one lists no hardware devices, and the next field lists no
        /// pixel formats.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// A new, empty collection created once for the class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #pragma warning restore IDE1006

        /// <summary>
        /// Initializes a new instance of the <see cref="LocoDecoder"/> class.
        /// </summary>
        public LocoDecoder()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
