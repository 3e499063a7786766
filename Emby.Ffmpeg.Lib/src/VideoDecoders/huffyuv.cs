/*
 * Registers the Huffyuv decoder with VideoDecoderBase through a key, a description, capability
 * flags and frame threading. No hardware device, no pixel format and no option is declared, so the
 * empty OptionDefinitions collection is the only option data that the constructor passes on to the
 * base class.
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
    /// The huffyuv video decoder type.
    /// </summary>
    [Serializable]
    public sealed class huffyuv : VideoDecoderBase
    {
        #region Non-Flags Constants

        private const string ConstKey = "huffyuv";
        private const string ConstDescription = "Huffyuv / HuffYUV";
        /// <summary>
        /// DrawHorizBand, DR1 and OtherThreads are combined into one value, and hymt declares the
        /// same three flags.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.DR1 | GeneralCaps.OtherThreads;
        /// <summary>
        /// Only frame threading is declared, without the slice threading that hqx adds.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        /// <summary>
        /// Both lists are empty, shared arrays returned by Array.Empty.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="huffyuv"/> class.
        /// </summary>
        public huffyuv() : base(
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
