/*
 * Registers the decoder keyed "rv10" with VideoDecoderBase using fixed metadata; it differs from
 * the entries with empty format arrays by listing one pixel format, yuv420p with unspecified
 * endianness.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class RealVideo1Decoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "rv10";
        private const string ConstDescription = "RealVideo 1.0";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        /// <summary>
        /// Static and shared by all instances; it holds exactly one element, so code iterating it
        /// sees only yuv420p.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified), };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Static members are initialized before this runs, so the option collection passed on is
        /// non-null.
        /// </summary>
        public RealVideo1Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
