/*
 * Registers the Canopus HQ/HQA decoder with VideoDecoderBase as a key, a description and a DR1
 * capability. The device list, the pixel-format list and the option collection are all empty, so
 * the class adds no typed properties, and the constructor forwards these values unchanged.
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
    /// The hq_hqa video decoder type.
    /// </summary>
    [Serializable]
    public sealed class hq_hqa : VideoDecoderBase
    {
        #region Non-Flags Constants

        private const string ConstKey = "hq_hqa";
        private const string ConstDescription = "Canopus HQ/HQA";
        /// <summary>
        /// DR1 is the only general flag, and threading is None, unlike hqx which declares both
        /// slice and frame threading.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Both empty arrays come from Array.Empty, a shared zero-length instance.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="hq_hqa"/> class.
        /// </summary>
        public hq_hqa() : base(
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
