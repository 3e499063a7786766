/*
 * Registers the "a64multi5" encoder by passing fixed static values to the VideoEncoderBase
 * constructor. Apart from its key and description, it carries the same flags, empty device list,
 * single pal8 pixel format and empty option collection as a64multi. Static fields and the
 * OptionDefinitions initializer are set before any instance constructor runs. The base therefore
 * receives them fully built, even though OptionDefinitions is declared after the constructor.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Multicolor charset for Commodore 64, extended with 5th color (colram)
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class a64multi5 : VideoEncoderBase
    {
        /// <summary>
        /// Option attributes.
        /// </summary>
        private const string ConstKey = "a64multi5";
        private const string ConstDescription = "Multicolor charset for Commodore 64, extended with 5th color (colram)";
        /// <summary>
        /// SmallLastFrame and Delay are OR-ed into the single GeneralCaps value handed to the base.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame | GeneralCaps.Delay;
        /// <summary>
        /// ThreadingCaps.None is passed, so no threading capability is declared for this encoder.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
            {
            };
        /// <summary>
        /// A one-element array; adding an entry here widens the set of pixel formats the base is
        /// told this encoder accepts.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[]
            {
                new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.pal8, Emby.Media.Model.Enums.Endian.BigEndian),
            };

        /// <summary>
        /// Initializes a new instance of the <see cref="a64multi5"/> class.
        /// </summary>
        public a64multi5() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// Option definition collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
