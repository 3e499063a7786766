/*
 * Describes the "mwsc" decoder to VideoDecoderBase through fixed constants. It is single-threaded,
 * with empty device and pixel-format lists and a shared option collection.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Serializable marks the type for runtime serialization; the class declares only constants and
    /// static members, and static members are not part of the serialized instance state.
    /// </summary>
    [Serializable]
    public sealed class mwsc : VideoDecoderBase
    {
        private const string ConstKey = "mwsc";
        private const string ConstDescription = "MatchWare Screen Capture Codec";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public mwsc() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}
