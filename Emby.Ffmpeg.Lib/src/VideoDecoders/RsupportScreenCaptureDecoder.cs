/*
 * Defines the decoder entry keyed "rscc" through constants given to VideoDecoderBase: a
 * description, the DR1 general flag, ThreadingCaps.None, no hardware devices, no pixel formats,
 * and a shared option collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class RsupportScreenCaptureDecoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "rscc";
        private const string ConstDescription = "innoHeim/Rsupport Screen Capture Codec";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        /// <summary>
        /// Static readonly empty arrays: one of each serves every decoder object of this class.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// OptionDefinitions is initialized before the first instance constructor runs, so a
        /// non-null collection reaches the base.
        /// </summary>
        public RsupportScreenCaptureDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
