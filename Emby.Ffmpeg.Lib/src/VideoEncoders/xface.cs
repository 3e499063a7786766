/*
 * Registers the X-face image encoder with the base class through fixed static metadata: no general
 * or threading capabilities, no hardware devices, one accepted pixel format and an empty option
 * table, so instances differ only in whatever the base stores per object.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{

    [Serializable]
    public sealed class xface : Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase
    {
        private const string ConstKey = "xface";
        private const string ConstDescription = "X-face image";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Ffmpeg.Model.Enums.GeneralCaps.None;
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = {

                                                                                          };

        /// <summary>
        /// Declares monow as the single input layout, the same format the XBM encoder lists.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = {
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.monow, Emby.Media.Model.Enums.Endian.Unspecified)

                                                                                         };

        public xface() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
                              ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Empty option table, initialized before the first constructor call.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
