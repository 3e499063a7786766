/*
 * Registers the XBM image encoder with the base class using fixed metadata: no general or
 * threading capabilities, no hardware devices, a single accepted pixel format and an empty option
 * table, all kept in static fields that every instance shares.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{

    [Serializable]
    public sealed class xbm : Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase
    {
        private const string ConstKey = "xbm";
        private const string ConstDescription = "XBM (X BitMap) image";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Ffmpeg.Model.Enums.GeneralCaps.None;
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = {

                                                                                          };

        /// <summary>
        /// monow is the only listed format, so it is the one input layout this encoder declares.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = {
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.monow, Emby.Media.Model.Enums.Endian.Unspecified)

                                                                                         };

        public xbm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
                            ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// No options are defined, so the class declares no typed option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
