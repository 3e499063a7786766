/*
 * Describes the h263i decoder to VideoDecoderBase with constant metadata. It declares two
 * capability flags, no threading capability, no hardware devices, yuv420p as its one output format
 * and an empty option collection shared by all instances.
 */
using System.Collections.Generic;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    //
    // Summary:
    //     Intel H.263 (h263i) (decoders: h263i )
    [System.Serializable]
    public sealed class h263i : Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase
    {
        private const string ConstKey = "h263i";

        private const string ConstDescription = "Intel H.263";

        /// <summary>
        /// Bitwise OR of DrawHorizBand and DR1; unlike h263 and h263p it leaves out Truncated.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Emby.Ffmpeg.Model.Enums.GeneralCaps.DrawHorizBand | Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;

        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;

        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[0];

        /// <summary>
        /// One output format, yuv420p with unspecified endianness, and no cuda entry, matching the
        /// empty device list above.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[1]
        {
            new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.yuv420p, Emby.Media.Model.Enums.Endian.Unspecified)
        };

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();

        /// <summary>
        /// The inline caps match the constants above; all instances share the static arrays and the
        /// single OptionDefinitions collection.
        /// </summary>
        public h263i()
            : base("h263i", "Intel H.263", new System.Nullable<Emby.Ffmpeg.Model.Enums.GeneralCaps>(Emby.Ffmpeg.Model.Enums.GeneralCaps.DrawHorizBand | Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1), new System.Nullable<Emby.Ffmpeg.Model.Enums.ThreadingCaps>(Emby.Ffmpeg.Model.Enums.ThreadingCaps.None), (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Enums.HardwareDevice>)ConstHwDevices, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Types.PixelFormat>)ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
