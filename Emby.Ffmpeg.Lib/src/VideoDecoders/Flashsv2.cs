/*
 * Declares the flashsv2 video decoder as a fixed description handed once to VideoDecoderBase. That
 * description is a key, a display description, the DR1 capability flag, no threading capability,
 * an empty hardware-device list, a one-entry pixel-format list and an empty option collection. All
 * of it is constant or static, so every instance reports identical data and this class adds no
 * per-instance state.
 */
using System.Collections.Generic;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    //
    // Summary:
    //     Flash Screen Video v2 (flashsv2) (decoders: flashsv2 )
    [System.Serializable]
    public sealed class flashsv2 : Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase
    {
        private const string ConstKey = "flashsv2";

        private const string ConstDescription = "Flash Screen Video v2";

        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;

        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;

        /// <summary>
        /// A zero-length array rather than null, so anything enumerating the devices sees no items
        /// instead of a null reference.
        /// </summary>
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[0];

        /// <summary>
        /// The only declared output format is bgr24 with unspecified endianness.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[1]
        {
            new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.bgr24, Emby.Media.Model.Enums.Endian.Unspecified)
        };

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();

        /// <summary>
        /// Static initializers have run in textual order before any instance is built, so the
        /// arrays and OptionDefinitions passed here already exist, and every instance shares these
        /// same references.
        /// </summary>
        public flashsv2()
            : base("flashsv2", "Flash Screen Video v2", new System.Nullable<Emby.Ffmpeg.Model.Enums.GeneralCaps>(Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1), new System.Nullable<Emby.Ffmpeg.Model.Enums.ThreadingCaps>(Emby.Ffmpeg.Model.Enums.ThreadingCaps.None), (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Enums.HardwareDevice>)ConstHwDevices, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Types.PixelFormat>)ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
