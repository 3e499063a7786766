/*
 * Describes the Sony PlayStation MDEC decoder, key "mdec", passing its constants to
 * VideoDecoderBase from the parameterless constructor; it declares frame threading and no devices,
 * pixel formats or options.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Sony PlayStation MDEC (Motion DECoder)
    /// </summary>
    [Serializable]
    public sealed class PlayStationMdecDecoder : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        private const string ConstKey = "mdec";
        private const string ConstDescription = "Sony PlayStation MDEC (Motion DECoder)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.OtherThreads;
        /// <summary>
        /// ThreadingCaps.Frame is the only threading flag, whereas the general caps above add
        /// OtherThreads alongside DR1.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// Empty and shared by all instances, so no option properties exist on this class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #pragma warning restore IDE1006

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayStationMdecDecoder"/> class.
        /// </summary>
        public PlayStationMdecDecoder()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
