/*
 * Extends a codec with the hardware devices and pixel formats an encoder supports, both copied
 * once by the constructor and read-only afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Model.Features.Encoders
{
    /// <summary>
    /// A video encoder with the hardware devices and pixel formats it supports.
    /// </summary>
    [Serializable]
    public abstract class VideoEncoderBase : CodecBase
    {
        protected VideoEncoderBase(string key, string description, GeneralCaps? generalCaps, ThreadingCaps? threadingCaps, IEnumerable<HardwareDevice> hwDevices, IEnumerable<PixelFormat> pixelFormats, OptionDefCollection optionDefinitions)
            : base(key, description, generalCaps, threadingCaps, optionDefinitions)
        {
            // A null argument gives an empty list rather than null. ToList takes a snapshot, so
            // changing the passed sequence later leaves these lists unchanged.
            SupportedHardwareDevices = (hwDevices ?? Enumerable.Empty<HardwareDevice>()).ToList().AsReadOnly();
            SupportedPixelFormats = (pixelFormats ?? Enumerable.Empty<PixelFormat>()).ToList().AsReadOnly();
        }

        public IReadOnlyList<HardwareDevice> SupportedHardwareDevices { get; }

        public IReadOnlyList<PixelFormat> SupportedPixelFormats { get; }
    }
}
