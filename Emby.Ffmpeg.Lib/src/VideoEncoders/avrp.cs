/*
 * Registers the Avid 10-bit RGB packer with VideoEncoderBase, declaring only the DR1 capability,
 * no threading, no hardware devices and a single planar RGB input format.
 */
using System;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class avrp : VideoEncoderBase
    {
        private const string ConstKey = "avrp";
        private const string ConstDescription = "Avid 1:1 10-bit RGB Packer";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        /// <summary>
        /// gbrp10 is tagged little-endian. This sole entry is the only input layout the encoder
        /// advertises.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]{
            new PixelFormat(ColorFormats.gbrp10, Endian.LittleEndian),
        };

        public avrp()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// The static option table is empty, so no typed option properties exist for this encoder.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
