/*
 * Gives VideoDecoderBase the fixed description of the decoder keyed "sga": its description text,
 * the DR1 general flag, no threading flags, and no listed hardware devices or pixel formats, plus
 * an option collection common to all instances.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class DigitalPicturesSgaDecoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "sga";
        private const string ConstDescription = "Digital Pictures SGA Video";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The arguments follow the field order above; OptionDefinitions is already built because
        /// static initialization comes before this call.
        /// </summary>
        public DigitalPicturesSgaDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Holds no option definitions as created here.
        /// </summary>
        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
