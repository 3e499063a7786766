/*
 * Registers the decoder keyed "r210" with VideoDecoderBase from constant data: a description, DR1
 * as its sole general flag, no threading capability, empty hardware-device and pixel-format
 * arrays, and a static option collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class UncompressedRgb10Decoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "r210";
        private const string ConstDescription = "Uncompressed RGB 10-bit";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The arguments follow the field order; static members are initialized first, so
        /// OptionDefinitions is non-null here.
        /// </summary>
        public UncompressedRgb10Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// One empty collection, shared by every instance of this class.
        /// </summary>
        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
