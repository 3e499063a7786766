/*
 * Registers the HNM 4 video decoder with VideoDecoderBase using its key, its description and the
 * DR1 flag alone. It declares no hardware devices, no pixel formats and no options, so there are
 * no typed option properties to keep in step with the empty definition collection.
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
    /// The hnm4video video decoder type.
    /// </summary>
    [Serializable]
    public sealed class hnm4video : VideoDecoderBase
    {
        #region Non-Flags Constants

        private const string ConstKey = "hnm4video";
        private const string ConstDescription = "HNM 4 video";
        /// <summary>
        /// DR1 is the only general capability, and no threading caps are declared.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Array.Empty hands back a shared zero-length array, so an empty device list and format
        /// list cost no per-class allocation.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="hnm4video"/> class.
        /// </summary>
        public hnm4video() : base(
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
