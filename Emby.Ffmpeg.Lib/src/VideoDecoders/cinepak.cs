/*
 * Registers the "cinepak" video decoder with VideoDecoderBase from constant metadata alone.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class cinepak : VideoDecoderBase
    {
        private const string ConstKey = "cinepak";
        private const string ConstDescription = "Cinepak";
        /// <summary>
        /// DR1 is the only general flag.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        /// <summary>
        /// No threading mode is declared.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        /// <summary>
        /// Static and getter-only: the initializer sets it once and it cannot be reassigned, though
        /// this declaration does not make the collection itself read-only.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public cinepak()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
