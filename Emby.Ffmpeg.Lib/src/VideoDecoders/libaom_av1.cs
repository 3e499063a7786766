/*
 * Describes the libaom AV1 decoder, key "libaom-av1". The parameterless constructor passes the DR1
 * and OtherThreads general caps, no threading caps, and empty device, pixel-format and option
 * lists to VideoDecoderBase.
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
    public sealed class libaom_av1 : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        /// <summary>
        /// The key uses a hyphen while the class name uses an underscore; only this string is
        /// handed to the base.
        /// </summary>
        private const string ConstKey = "libaom-av1";
        private const string ConstDescription = "libaom AV1";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.OtherThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// Empty: no options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #pragma warning restore IDE1006

        /// <summary>
        /// Initializes a new instance of the <see cref="libaom_av1"/> class.
        /// </summary>
        public libaom_av1()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
