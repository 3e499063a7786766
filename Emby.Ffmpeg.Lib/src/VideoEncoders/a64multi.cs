/*
 * Describes an encoder keyed "a64multi" as a fixed set of values handed once to the
 * VideoEncoderBase constructor: key, description, capability flags, threading flags, hardware
 * devices, accepted pixel formats and an empty option list. The class holds no state of its own
 * after construction. Each instance passes the same static arrays and collection to the base
 * constructor.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Multicolor charset for Commodore 64
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class a64multi : VideoEncoderBase
    {
        /// <summary>
        /// Option attributes.
        /// </summary>
        private const string ConstKey = "a64multi";
        private const string ConstDescription = "Multicolor charset for Commodore 64";
        /// <summary>
        /// Two flags are combined with a bitwise OR, so the base is told both SmallLastFrame and
        /// Delay in one value, whereas alias_pix passes None.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame | GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// An empty array rather than null, so the base receives a device list with no entries.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
            {
            };
        /// <summary>
        /// Only one entry, pal8 with BigEndian byte order, is offered as an accepted pixel format.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[]
            {
                new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.pal8, Emby.Media.Model.Enums.Endian.BigEndian),
            };

        /// <summary>
        /// Initializes a new instance of the <see cref="a64multi"/> class.
        /// </summary>
        public a64multi() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// Option definition collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
