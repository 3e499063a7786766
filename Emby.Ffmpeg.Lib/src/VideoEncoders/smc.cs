/*
 * Describes the QuickTime Graphics (SMC) video encoder to the base type: no general or threading
 * capabilities, no hardware devices, and paletted pal8 as its only accepted pixel format. It
 * defines no options, so the constructor passes an empty definition collection to the base class.
 */
#pragma warning disable 1591

using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class smc : VideoEncoderBase
    {
        const String ConstKey = "smc";
        const String ConstDescription = "QuickTime Graphics (SMC)";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[] { };
        static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
            new PixelFormat(Emby.Media.Model.Enums.ColorFormats.pal8, Endian.Unspecified),
        };
        
        public smc() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// The collection is empty and static, so every instance shares it and this class exposes
        /// no typed option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}
