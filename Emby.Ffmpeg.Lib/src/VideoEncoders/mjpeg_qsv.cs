/*
 * Describes the Quick Sync MJPEG video encoder to the library by passing its key, description,
 * capability flags, hardware device and accepted pixel formats to the VideoEncoderBase
 * constructor, and exposes one typed option through the base's Options store.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;
// ReSharper disable UseObjectOrCollectionInitializer
// ReSharper disable CommentTypo

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class mjpeg_qsv : VideoEncoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "mjpeg_qsv";
        private const string ConstDescription = "MJPEG (Intel Quick Sync Video acceleration)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Hardware;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Qsv is the only hardware device listed, in line with the Hardware general capability.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = {
            HardwareDevice.Qsv
        };

        /// <summary>
        /// p010 is the only entry with a little-endian byte order; the other formats leave it
        /// unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = {
            new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
            new PixelFormat(ColorFormats.qsv, Endian.Unspecified),
            new PixelFormat(ColorFormats.p010, Endian.LittleEndian),
            new PixelFormat(ColorFormats.vuyx, Endian.Unspecified)
        };

        public mjpeg_qsv() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
        {

        }

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Nullable so the option can stay unset; get and set go straight to the "async_depth"
        /// entry of Options.Int, and DefaultValue records 4 only as metadata.
        /// </summary>
        [Description("Maximum processing parallelism")]
        [DefaultValue(4)]
        public int? async_depth { get => Options.Int["async_depth"];
             set => Options.Int["async_depth"] = value;
         }
    }
}
