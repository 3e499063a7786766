/*
 * Defines the decoder entry keyed "roqvideo" purely through constants passed to VideoDecoderBase:
 * a description, DR1 as the only general capability, ThreadingCaps.None, and empty hardware-device
 * and pixel-format arrays.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class IdRoqVideoDecoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "roqvideo";
        private const string ConstDescription = "id RoQ video";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        /// <summary>
        /// Static readonly, so one empty array is shared by all instances rather than allocated on
        /// each construction.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The static option collection is initialized before this constructor first runs, so the
        /// base receives a non-null collection here.
        /// </summary>
        public IdRoqVideoDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
