/*
 * Describes an encoder that has no options, no hardware devices and a single accepted pixel
 * format. It passes its fixed key, description, capability flags and format list to the
 * VideoEncoderBase constructor.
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
    ///Uncompressed packed 4:4:4
    ///</summary>
    [Serializable]
    public sealed class v308 : VideoEncoderBase
    {
        const string ConstKey = "v308";
        const string ConstDescription = "Uncompressed packed 4:4:4";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Left empty, so the base constructor receives an empty array rather than null.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
        {

        };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified),
        };

        /// <summary>
        /// Created empty once and shared by every instance, since each constructor call hands this
        /// same static collection to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="v308"/> class.
        /// </summary>
        public v308() : base(ConstKey, ConstDescription,
                ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
