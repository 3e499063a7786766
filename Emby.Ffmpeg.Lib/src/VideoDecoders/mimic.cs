/*
 * Describes the Mimic decoder, key "mimic", with DR1 and OtherThreads general caps and Frame
 * threading, all passed unchanged by the parameterless constructor to VideoDecoderBase.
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
    public sealed class mimic : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        private const string ConstKey = "mimic";
        private const string ConstDescription = "Mimic";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.OtherThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        /// <summary>
        /// No hardware devices; this array and the empty pixel-format array below are static, so
        /// instances share them.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// Empty: no options, so the class defines no option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #pragma warning restore IDE1006

        /// <summary>
        /// Initializes a new instance of the <see cref="mimic"/> class.
        /// </summary>
        public mimic()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
