/*
 * Supplies the fixed description of the libvpx VP8 decoder, key "libvpx", to VideoDecoderBase
 * through its parameterless constructor; every value is a class-level constant or static member,
 * so all instances report the same data.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class LibVpxDecoder : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        private const string ConstKey = "libvpx";
        private const string ConstDescription = "libvpx VP8";
        /// <summary>
        /// Combines two GeneralCaps flags with a bitwise OR, while the ThreadingCaps value below
        /// stays None.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.OtherThreads;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// Empty, so no options are declared for this decoder.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #pragma warning restore IDE1006

        /// <summary>
        /// Initializes a new instance of the <see cref="LibVpxDecoder"/> class.
        /// </summary>
        public LibVpxDecoder()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
