/*
 * Registers the HuffYUV MT decoder with VideoDecoderBase. Its capability flags and frame threading
 * are identical to huffyuv's, and only its key and description differ. It declares no hardware
 * devices, no pixel formats and no options, so the constructor forwards constants and an empty
 * option collection.
 */
#nullable enable

using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// The hymt video decoder type.
    /// </summary>
    [Serializable]
    public sealed class hymt : VideoDecoderBase
    {
        #region Non-Flags Constants

        private const string ConstKey = "hymt";
        private const string ConstDescription = "HuffYUV MT";
        /// <summary>
        /// These are the same three general flags as huffyuv: DrawHorizBand, DR1 and OtherThreads.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.DR1 | GeneralCaps.OtherThreads;
        /// <summary>
        /// Frame threading is the only threading mode declared.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        /// <summary>
        /// Array.Empty supplies shared zero-length arrays, so neither list allocates per class.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="hymt"/> class.
        /// </summary>
        public hymt() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
        {
        }

        #endregion

        #region Constants & Statics

        /// <summary>
        /// Gets the OptionDefinitions property.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
        };

        #endregion
    }
}
