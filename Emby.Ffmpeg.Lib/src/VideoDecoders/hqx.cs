/*
 * Registers the Canopus HQX decoder with VideoDecoderBase. Unlike the other option-less decoders
 * here, it declares both slice and frame threading together with the OtherThreads flag. It lists
 * no hardware devices, no pixel formats and no options, so the constructor only forwards constants
 * and the empty static collection.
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
    /// The hqx video decoder type.
    /// </summary>
    [Serializable]
    public sealed class hqx : VideoDecoderBase
    {
        #region Non-Flags Constants

        private const string ConstKey = "hqx";
        private const string ConstDescription = "Canopus HQX";
        /// <summary>
        /// DR1 is combined with OtherThreads into a single flags value.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.OtherThreads;
        /// <summary>
        /// Both slice and frame threading are declared; the two are OR-ed together.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice | ThreadingCaps.Frame;
        /// <summary>
        /// An empty device list here means the decoder names no hardware device at all.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="hqx"/> class.
        /// </summary>
        public hqx() : base(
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
