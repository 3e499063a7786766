/*
 * Represents a decoder through constants alone: a key, a description, the Delay flag, no
 * threading, and empty device, format and option collections. The constructor passes all of them
 * to VideoDecoderBase unchanged.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    ///     Structure for : dsicinvideo = Delphine Software International CIN video (decoders: dsicinvideo )
    /// </summary>
    [Serializable]
    public sealed class dsicinvideo : VideoDecoderBase
    {
        /// <summary>
        /// The key is the same string as the class name, so the two stay aligned.
        /// </summary>
        private const string ConstKey = "dsicinvideo";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"Delphine Software International CIN video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;
        /// <summary>
        /// ThreadingCaps.None marks that neither frame nor slice threading is declared.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// The getter-only auto-property is assigned once during type initialization, and the same
        /// collection is returned afterward.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public dsicinvideo() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
