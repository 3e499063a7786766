/*
 * Describes an encoder with no options or hardware devices whose only pixel format is 10-bit
 * yuv444p marked little-endian. Every value handed to the VideoEncoderBase constructor is a
 * constant or a static field.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    ///<summary>
    ///Uncompressed 4:4:4 10-bit
    ///</summary>
    [Serializable]
    public sealed class v410 : VideoEncoderBase
    {
        const string ConstKey = "v410";
        const string ConstDescription = "Uncompressed 4:4:4 10-bit";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
        {

        };

        /// <summary>
        /// The 10-bit format states Endian.LittleEndian explicitly, whereas 8-bit formats here use
        /// Endian.Unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian),
        };

        /// <summary>
        /// An empty collection shared by all instances, so no option definitions are registered for
        /// this encoder.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="v410"/> class.
        /// </summary>
        public v410() : base(ConstKey, ConstDescription,
                ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
