/*
 * Describes the decoder keyed "screenpresso" to VideoDecoderBase with fixed values: description,
 * DR1 flag only, ThreadingCaps.None, no listed hardware devices or pixel formats, and an option
 * collection common to all instances.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class screenpresso : VideoDecoderBase
    {
        #region Private Fields

        private const string ConstKey = "screenpresso";
        private const string ConstDescription = "Screenpresso";
        private const GeneralCaps ConstGeneralCaps =/*-------*/GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps =/*---*/ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Forwards the constants unchanged; the static option collection is created before this
        /// constructor first runs.
        /// </summary>
        public screenpresso() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Empty as created; no options are defined for this decoder here.
        /// </summary>
        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}
