/*
 * Describes the decoder keyed "sanm" to VideoDecoderBase with constant metadata: a description,
 * the DR1 flag with no threading support, no hardware devices, no pixel formats, and a static
 * option collection that starts empty.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class LucasArtsSanmDecoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "sanm";
        private const string ConstDescription = "LucasArts SANM/Smush video";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Every instance passes identical values, and the same array and collection references go
        /// to the base on each construction.
        /// </summary>
        public LucasArtsSanmDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
