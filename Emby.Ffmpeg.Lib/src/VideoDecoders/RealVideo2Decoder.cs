/*
 * Declares the decoder keyed "rv20" to VideoDecoderBase with the DR1 and SmallLastFrame general
 * flags, no threading capability, no hardware devices, a single yuv420p pixel format, and a static
 * option collection shared by instances.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class RealVideo2Decoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "rv20";
        private const string ConstDescription = "RealVideo 2.0";
        /// <summary>
        /// Two flags combined with bitwise OR into one enum value; extending the set means OR-ing
        /// in another member.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1 | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified), };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Passes the same shared arrays and option collection on every construction.
        /// </summary>
        public RealVideo2Decoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
