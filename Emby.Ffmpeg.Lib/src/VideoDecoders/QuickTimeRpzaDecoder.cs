/*
 * Supplies VideoDecoderBase with the constant profile of the decoder keyed "rpza": description
 * text, DR1 general capability, no threading, empty hardware-device and pixel-format lists, and an
 * option collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class QuickTimeRpzaDecoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "rpza";
        private const string ConstDescription = "QuickTime video (RPZA)";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// OptionDefinitions is static and initialized before the first instance is built, so it is
        /// non-null when handed over.
        /// </summary>
        public QuickTimeRpzaDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Empty as created; shared across instances.
        /// </summary>
        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
