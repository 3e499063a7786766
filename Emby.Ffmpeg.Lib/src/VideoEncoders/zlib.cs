/*
 * Registers the LCL ZLIB lossless encoder with the base class through fixed static metadata.
 * Unlike the other simple encoders here, it reports SliceThreads in its general capabilities and
 * Frame in its threading capabilities, and it lists no hardware devices, one pixel format and no
 * options.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{

    [Serializable]
    public sealed class zlib : Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase
    {
        private const string ConstKey = "zlib";
        private const string ConstDescription = "LCL (LossLess Codec Library) ZLIB";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Ffmpeg.Model.Enums.GeneralCaps.SliceThreads;
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Ffmpeg.Model.Enums.ThreadingCaps.Frame;
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = {

                                                                                          };

        /// <summary>
        /// bgr24 is the only declared input layout, so other formats must be converted first.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = {
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.bgr24, Emby.Media.Model.Enums.Endian.Unspecified)

                                                                                         };

        public zlib() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
                             ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Empty option table, initialized before the first instance constructor runs.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
