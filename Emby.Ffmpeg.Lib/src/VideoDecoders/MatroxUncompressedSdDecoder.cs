/*
 * Describes the Matrox Uncompressed SD decoder, key "m101", with DR1 as its only general cap, no
 * threading caps, and empty device, pixel-format and option lists, all forwarded to
 * VideoDecoderBase by the constructor.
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
    public sealed class MatroxUncompressedSdDecoder : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        /// <summary>
        /// The key is passed first to the base constructor; the readable description follows as the
        /// second argument.
        /// </summary>
        private const string ConstKey = "m101";
        private const string ConstDescription = "Matrox Uncompressed SD";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// No options are declared, so the class adds no option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #pragma warning restore IDE1006

        /// <summary>
        /// Initializes a new instance of the <see cref="MatroxUncompressedSdDecoder"/> class.
        /// </summary>
        public MatroxUncompressedSdDecoder()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
