/*
 * Registers the Avid Meridien uncompressed encoder with VideoEncoderBase, passing constant
 * metadata, no hardware devices, packed uyvy422 input, and an empty option table.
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
    public sealed class avui : VideoEncoderBase
    {
        private const string ConstKey = "avui";
        private const string ConstDescription = "Avid Meridien Uncompressed";
        /// <summary>
        /// Combines DR1 with the Experimental flag. This class itself does nothing else with the
        /// flag beyond passing it to the base constructor.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Experimental;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]{
            new PixelFormat(ColorFormats.uyvy422, Endian.Unspecified),
        };

        public avui()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// The option collection is empty and shared across instances, because no encoder settings
        /// are declared here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
