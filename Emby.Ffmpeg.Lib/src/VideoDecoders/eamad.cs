/*
 * Describes a single decoder with fixed values. It sets the Delay flag, declares no threading,
 * lists no hardware devices or pixel formats, and has no option definitions, all passed on by the
 * constructor to VideoDecoderBase.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    ///     Structure for : eamad = Electronic Arts Madcow Video (decoders: eamad )
    /// </summary>
    [Serializable]
    public sealed class eamad : VideoDecoderBase
    {
        private const string ConstKey = "eamad";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        /// <summary>
        /// No pixel formats are declared for this decoder, and the empty array is shared.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"Electronic Arts Madcow Video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;
        /// <summary>
        /// Threading is None, so neither frame nor slice threading is declared.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// The empty body shows that construction does nothing beyond the base call.
        /// </summary>
        public eamad() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
