/*
 * Registers the video decoder keyed "agm" by passing a fixed key, description, DR1 capability and
 * no threading capabilities to the VideoDecoderBase constructor, together with empty lists of
 * hardware devices, pixel formats and options. Every instance is built from these same static
 * values.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class AmuseGraphicsMovieDecoder : VideoDecoderBase
    {
        private const string ConstKey = "agm";
        /// <summary>
        /// Array.Empty returns one shared zero-length array, so leaving the device and pixel format
        /// lists empty allocates nothing.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        /// <summary>
        /// The option collection is empty but not null, and the constructor passes this same static
        /// instance to the base class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        private const string ConstDescription = "Amuse Graphics Movie";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        public AmuseGraphicsMovieDecoder() : base(ConstKey,
                            ConstDescription,
                            ConstGeneralCaps,
                            ConstThreadingCaps,
                            ConstHwDevices,
                            ConstPixelFormats,
                            OptionDefinitions)
        {
        }
    }
}
