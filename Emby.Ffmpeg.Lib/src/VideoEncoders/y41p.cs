/*
 * Registers an uncompressed YUV 4:1:1 encoder with the base class using static metadata: no
 * general or threading capabilities, no hardware devices, a single accepted pixel format and no
 * option definitions, so the constructor only forwards these fixed values.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{

    [Serializable]
    public sealed class y41p : Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase
    {
        private const string ConstKey = "y41p";
        private const string ConstDescription = "Uncompressed YUV 4:1:1 12-bit";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Ffmpeg.Model.Enums.GeneralCaps.None;
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = {

                                                                                          };

        /// <summary>
        /// yuv411p, planar 4:1:1, is the only accepted layout; input in any other format has to be
        /// converted before it reaches this encoder.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = {
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.yuv411p, Emby.Media.Model.Enums.Endian.Unspecified)

                                                                                         };

        public y41p() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
                             ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Empty option table, so no typed option properties exist here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
