/*
 * Describes a decoder with the Delay flag, no threading, and empty device, pixel-format and option
 * lists. Its constructor forwards those fixed values to VideoDecoderBase, so all instances are
 * equivalent.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    ///     Structure for : dxa = Feeble Files/ScummVM DXA (decoders: dxa )
    /// </summary>
    [Serializable]
    public sealed class dxa : VideoDecoderBase
    {
        private const string ConstKey = "dxa";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        /// <summary>
        /// The pixel-format list is empty, not null, so the base receives a valid zero-length list.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"Feeble Files/ScummVM DXA";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// This collection is static and starts with no entries. Every instance hands this same
        /// object to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public dxa() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
