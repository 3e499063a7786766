/*
 * Registers a video decoder under key "r10k" by handing VideoDecoderBase a fixed key, description,
 * capability flags, empty hardware-device and pixel-format arrays, and a static option collection;
 * instances carry no state of their own.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class AjaKonaRgb10Decoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "r10k";
        private const string ConstDescription = "AJA Kona 10-bit RGB Codec";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Static initializers run before the first instance constructor, so OptionDefinitions is
        /// non-null when it is passed to the base.
        /// </summary>
        public AjaKonaRgb10Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Created empty and shared by every instance of this class.
        /// </summary>
        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
