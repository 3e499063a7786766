/*
 * Describes the decoder keyed "rv30" to VideoDecoderBase: three general flags (DR1,
 * SmallLastFrame, Delay), slice threading, no hardware devices, one yuv420p pixel format, and an
 * option collection created empty.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class RealVideo3Decoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "rv30";
        private const string ConstDescription = "RealVideo 3.0";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1 | GeneralCaps.SmallLastFrame | GeneralCaps.Delay;
        /// <summary>
        /// Slice is the only threading capability set here, where most decoders in these files pass
        /// ThreadingCaps.None.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.Slice;
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified), };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Static initialization completes before this constructor, so OptionDefinitions is
        /// non-null when passed on.
        /// </summary>
        public RealVideo3Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
