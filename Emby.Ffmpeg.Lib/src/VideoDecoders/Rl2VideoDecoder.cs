/*
 * Hands VideoDecoderBase the constant description of the decoder keyed "rl2": its description
 * text, DR1 only, no threading flags, and empty arrays for hardware devices and pixel formats,
 * plus a static option collection.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class Rl2VideoDecoder : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "rl2";
        private const string ConstDescription = "RL2 video";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Arguments line up with the field order; the static option collection exists by now
        /// because type initialization comes before instance construction.
        /// </summary>
        public Rl2VideoDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Starts empty.
        /// </summary>
        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
