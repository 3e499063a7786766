/*
 * Supplies VideoDecoderBase with the fixed profile of the decoder keyed "scpr": description, DR1
 * capability, no threading, empty hardware-device and pixel-format lists, and an option collection
 * shared across instances.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class ScreenPressorDecoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "scpr";
        private const string ConstDescription = "ScreenPressor";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Does no work beyond forwarding constants; static initialization ensures the option
        /// collection is built before it is passed.
        /// </summary>
        public ScreenPressorDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Created empty; each decoder class here declares its own separate collection.
        /// </summary>
        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
