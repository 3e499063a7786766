/*
 * Declares the "alias_pix" image encoder to VideoEncoderBase through constant and static values
 * passed to its constructor, with no options and no instance state of its own. Unlike the two a64
 * encoders, it reports no general capabilities and lists two pixel formats instead of one.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Alias/Wavefront PIX image
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class alias_pix : VideoEncoderBase
    {
        /// <summary>
        /// Option attributes.
        /// </summary>
        private const string ConstKey = "alias_pix";
        private const string ConstDescription = "Alias/Wavefront PIX image";
        /// <summary>
        /// GeneralCaps.None passes an empty flag set, where the a64 encoders pass SmallLastFrame |
        /// Delay.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Empty, not null: the base receives a list with no hardware devices.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
            {
            };
        /// <summary>
        /// Entries keep their declaration order, rgb24 first and then pal8, each tagged BigEndian,
        /// and the base receives them in that order.
        /// </summary>
        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[]
            {
                new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.rgb24, Emby.Media.Model.Enums.Endian.BigEndian),
                new Emby.Media.Model.Types.PixelFormat(Emby.Media.Model.Enums.ColorFormats.pal8, Emby.Media.Model.Enums.Endian.BigEndian),
            };

        /// <summary>
        /// Initializes a new instance of the <see cref="alias_pix"/> class.
        /// </summary>
        public alias_pix() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// Option definition collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
