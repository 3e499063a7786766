/*
 * Registers the zmbv encoder with VideoEncoderBase using fixed values: no general or threading
 * capability flags, no hardware devices, four pixel formats and an empty option set. Every value
 * is static, so each instance built by the parameterless constructor hands the base the same
 * objects.
 */
using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{

    /// <summary>
    /// Encoder flagged UntrustedCodec with four input formats: one palette format, two 16-bit
    /// formats and Bgr0.
    /// </summary>
    [Serializable]
    public sealed class zmbv : Emby.Ffmpeg.Model.Features.Encoders.VideoEncoderBase
    {
        /// <summary>
        /// Key argument for the base, following the same pattern as the other encoders here.
        /// </summary>
        private const string ConstKey = "zmbv";
        /// <summary>
        /// Descriptive text only; this class never inspects it.
        /// </summary>
        private const string ConstDescription = "Zip Motion Blocks Video";
        /// <summary>
        /// No general capability flag is set.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Ffmpeg.Model.Enums.GeneralCaps.None;
        /// <summary>
        /// No threading mode is declared, unlike zlib.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Ffmpeg.Model.Enums.ThreadingCaps.None;
        /// <summary>
        /// An empty array rather than null, so readers see zero devices.
        /// </summary>
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = {

                                                                                          };

        /// <summary>
        /// Rgb555 and Rgb565 are listed only as Little endian, so their Big-endian forms are
        /// different entries and do not match. Pal8 and Bgr0 use Default.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = {
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.pal8, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb555, Emby.Media.Model.Enums.Endian.LittleEndian),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb565, Emby.Media.Model.Enums.Endian.LittleEndian),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.bgr0, Emby.Media.Model.Enums.Endian.Unspecified)

                                                                                         };

        /// <summary>
        /// Arguments go in the order the base expects: key, description, general caps, threading
        /// caps, devices, pixel formats, options.
        /// </summary>
        public zmbv() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
                             ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static initialization creates this empty collection before any constructor runs, so the
        /// base never receives null.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
