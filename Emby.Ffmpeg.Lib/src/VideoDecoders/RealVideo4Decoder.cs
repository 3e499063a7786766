/*
 * Registers the decoder keyed "rv40" with the same capability set as rv30: DR1, SmallLastFrame and
 * Delay general flags, slice threading, a single yuv420p pixel format, no hardware devices, and a
 * static option collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class RealVideo4Decoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "rv40";
        private const string ConstDescription = "RealVideo 4.0";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1 | GeneralCaps.SmallLastFrame | GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.Slice;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        /// <summary>
        /// Only one format is listed, and it is shared by all instances as a static array.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified), };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Every instance forwards identical constants and the same static references to the base.
        /// </summary>
        public RealVideo4Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
