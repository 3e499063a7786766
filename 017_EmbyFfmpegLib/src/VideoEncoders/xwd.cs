using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{

    /// <summary>
    /// Image encoder with the longest pixel format list in this set, 21 entries. It is flagged
    /// UntrustedCodec and has no threading, devices or options.
    /// </summary>
    [Serializable]
    public sealed class xwd : Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase
    {
        private const string ConstKey = "xwd";
        private const string ConstDescription = "XWD (X Window Dump) image";
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Ffmpeg.Model.Enums.GeneralCaps.UntrustedCodec;
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = {

                                                                                          };

        /// <summary>
        /// Each entry pairs a color format with an endianness. The four 16-bit formats (Rgb565,
        /// Bgr565, Rgb555, Bgr555) each appear twice, once Big and once Little, and count as
        /// separate entries. All other formats use Default. That gives 4 x 2 = 8 paired entries
        /// plus 13 single ones, for 21 in total.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = {
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Bgra, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Rgba, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Argb, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Abgr, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Rgb24, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Bgr24, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Rgb565, Emby.Media.Model.Enums.Endian.Big),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Rgb565, Emby.Media.Model.Enums.Endian.Little),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Bgr565, Emby.Media.Model.Enums.Endian.Big),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Bgr565, Emby.Media.Model.Enums.Endian.Little),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Rgb555, Emby.Media.Model.Enums.Endian.Big),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Rgb555, Emby.Media.Model.Enums.Endian.Little),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Bgr555, Emby.Media.Model.Enums.Endian.Big),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Bgr555, Emby.Media.Model.Enums.Endian.Little),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Rgb8, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Bgr8, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Rgb4Byte, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Bgr4Byte, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Pal8, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.Gray, Emby.Media.Model.Enums.Endian.Default),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.MonoWhite, Emby.Media.Model.Enums.Endian.Default)

                                                                                         };

        /// <summary>
        /// Every argument is a static value fixed at type load, so all xwd instances are built from
        /// identical definitions.
        /// </summary>
        public xwd() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
                            ConstPixelFormats, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
