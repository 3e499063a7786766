/*
 * Describes the xwd image encoder to the shared VideoEncoderBase by handing its constructor a
 * fixed key, a description, two capability values, an empty hardware device list, 21 pixel formats
 * and an empty option set. The class has no logic of its own. Reading, matching or listing these
 * values is up to the base class and its callers. All arguments are static members set when the
 * type is initialized, so the base receives the same array and collection objects for every
 * instance the parameterless constructor builds. Both capability values are None, so no general or
 * threading feature is advertised.
 */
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
        /// <summary>
        /// Passed to the base as the key argument. The other encoder classes in this namespace
        /// follow the same pattern with their own key strings.
        /// </summary>
        private const string ConstKey = "xwd";
        /// <summary>
        /// Free-form text passed as the description argument. Nothing in this class reads or parses
        /// it.
        /// </summary>
        private const string ConstDescription = "XWD (X Window Dump) image";
        /// <summary>
        /// None sets no general capability flag. Compare zlib, which passes SliceThreads here.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Ffmpeg.Model.Enums.GeneralCaps.None;
        /// <summary>
        /// None means no threading mode is declared. In this set, only zlib passes Frame instead.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Ffmpeg.Model.Enums.ThreadingCaps.None;
        /// <summary>
        /// The base receives an empty array rather than null, so code reading it sees zero devices.
        /// With no elements, nothing can be written into it, even though arrays are mutable.
        /// </summary>
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = {

                                                                                          };

        /// <summary>
        /// Each entry pairs a color format with an endianness. The four 16-bit formats (Rgb565,
        /// Bgr565, Rgb555, Bgr555) each appear twice, once Big and once Little, and count as
        /// separate entries. All other formats use Default. That gives 4 x 2 = 8 paired entries
        /// plus 13 single ones, for 21 in total.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = {
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.bgra, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgba, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.argb, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.abgr, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb24, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.bgr24, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb565, Emby.Media.Model.Enums.Endian.BigEndian),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb565, Emby.Media.Model.Enums.Endian.LittleEndian),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.bgr565, Emby.Media.Model.Enums.Endian.BigEndian),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.bgr565, Emby.Media.Model.Enums.Endian.LittleEndian),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb555, Emby.Media.Model.Enums.Endian.BigEndian),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb555, Emby.Media.Model.Enums.Endian.LittleEndian),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.bgr555, Emby.Media.Model.Enums.Endian.BigEndian),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.bgr555, Emby.Media.Model.Enums.Endian.LittleEndian),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb8, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.bgr8, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb4_byte, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.bgr4_byte, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.pal8, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.gray, Emby.Media.Model.Enums.Endian.Unspecified),
                                                                                             new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.monow, Emby.Media.Model.Enums.Endian.Unspecified)

                                                                                         };

        /// <summary>
        /// Every argument is a static value fixed at type load, so all xwd instances are built from
        /// identical definitions.
        /// </summary>
        public xwd() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
                            ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// A static property initializer runs during type initialization, before any instance
        /// constructor. So this collection already exists, and is empty, when the constructor
        /// passes it to the base. Its public static getter also lets callers read the option set
        /// without creating an xwd instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
