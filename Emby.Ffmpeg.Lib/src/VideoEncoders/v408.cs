/*
 * Describes an encoder that has no options and no hardware devices and accepts only the yuva444p
 * pixel format. It passes its fixed key, description, capability flags and that one-entry list to
 * the VideoEncoderBase constructor.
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
    ///Uncompressed packed QT 4:4:4:4
    ///</summary>
    [Serializable]
    public sealed class v408 : VideoEncoderBase
    {
        const string ConstKey = "v408";
        const string ConstDescription = "Uncompressed packed QT 4:4:4:4";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        /// <summary>
        /// Matches GeneralCaps, which lists only DR1 and carries no slice-thread flag.
        /// </summary>
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
        {

        };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(ColorFormats.yuva444p, Endian.Unspecified),
        };

        /// <summary>
        /// Created empty when the class is first used and shared by all instances, because each
        /// constructor call passes this same static collection to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="v408"/> class.
        /// </summary>
        public v408() : base(ConstKey, ConstDescription,
                ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
