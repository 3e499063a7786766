/*
 * Describes the h263 decoder to VideoDecoderBase with constant metadata. It declares three
 * capability flags, no threading capability, one hardware device, two pixel formats and an empty
 * option collection shared by every instance. h263p declares the same capabilities, device,
 * formats and description under its own key, so a change to one usually needs checking against the
 * other.
 */
using System.Collections.Generic;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    //
    // Summary:
    //     H.263 / H.263-1996 (h263)
    //
    //     H.263+ / H.263-1998 / H.263 version 2 (h263p)
    [System.Serializable]
    public sealed class h263 : Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase
    {
        private const string ConstKey = "h263";

        private const string ConstDescription = "H.263 / H.263-1996, H.263+ / H.263-1998 / H.263 version 2";

        /// <summary>
        /// Three flags set together by bitwise OR: DrawHorizBand, DR1 and Truncated; the
        /// constructor builds the same combination again for the base.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.DR1 | GeneralCaps.Truncated;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The single device is written as a cast from the integer 13 rather than a named member,
        /// so which device it is depends on the enum's numbering; renumbering HardwareDevice would
        /// change it silently.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[1]{(Emby.Ffmpeg.Model.Enums.HardwareDevice)13};

        /// <summary>
        /// Two formats in this order, cuda first and then yuv420p, both with unspecified
        /// endianness.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[2]
        {
            new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.cuda, Emby.Media.Model.Enums.Endian.Unspecified),
            new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.yuv420p, Emby.Media.Model.Enums.Endian.Unspecified)
        };

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();

        /// <summary>
        /// Passes the key h263 and the shared static arrays and option collection; the arrays are
        /// initialized by their field initializers before this runs.
        /// </summary>
        public h263()
            : base("h263", "H.263 / H.263-1996, H.263+ / H.263-1998 / H.263 version 2", new System.Nullable<Emby.Ffmpeg.Model.Enums.GeneralCaps>(Emby.Ffmpeg.Model.Enums.GeneralCaps.DrawHorizBand | Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1 | Emby.Ffmpeg.Model.Enums.GeneralCaps.Truncated), new System.Nullable<Emby.Ffmpeg.Model.Enums.ThreadingCaps>(Emby.Ffmpeg.Model.Enums.ThreadingCaps.None), (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Enums.HardwareDevice>)ConstHwDevices, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Types.PixelFormat>)ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
