/*
 * Supplies constant metadata for the "mts2" decoder to VideoDecoderBase through the parameterless
 * constructor. The class itself declares no instance fields.
 */
using System;
using System.Text;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class mts2 : VideoDecoderBase
    {
        private const string ConstKey = "mts2";
        private const string ConstDescription = "MS Expression Encoder Screen";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        /// <summary>
        /// Because this property is static, one collection is created for the class and passed to
        /// the base constructor of every instance, so any definitions added to it reach all
        /// instances.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public mts2() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}
