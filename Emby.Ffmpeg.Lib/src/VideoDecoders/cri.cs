/*
 * Declares a sealed, serializable decoder type. Its parameterless constructor forwards a constant
 * key and description, two general flags, frame threading and empty device and format lists to
 * VideoDecoderBase.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    ///     Structure for : cri = Cintel RAW (decoders: cri )
    /// </summary>
    [Serializable]
    public sealed class cri : VideoDecoderBase
    {
        private const string ConstKey = "cri";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"Cintel RAW";
        /// <summary>
        /// Bitwise OR merges Delay and AvoidProbing into one GeneralCaps value, which goes to the
        /// base as a single argument.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        /// <summary>
        /// A single static collection exists for the type, and every cri instance passes that same
        /// object to the base constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public cri() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
