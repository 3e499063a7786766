/*
 * Registers an uncompressed packed 4:2:0 encoder with the base class through fixed static
 * metadata: no general or threading capabilities, no hardware devices, one accepted pixel format
 * and no option definitions, passed unchanged by the constructor.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{

    [Serializable]
    public sealed class yuv4 : Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase
    {
        private const string ConstKey = "yuv4";
        private const string ConstDescription = "Uncompressed packed 4:2:0";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Ffmpeg.Model.Enums.GeneralCaps.None;
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = {

                                                                                          };

        /// <summary>
        /// yuv420p is the single declared input layout, even though the description names a packed
        /// output.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = {
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.yuv420p, Emby.Media.Model.Enums.Endian.Unspecified)

                                                                                         };

        public yuv4() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
                             ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Empty option table, so this class declares no typed option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
