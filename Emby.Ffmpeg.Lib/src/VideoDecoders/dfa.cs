/*
 * Supplies VideoDecoderBase with a fixed description of one decoder. It carries the Delay flag
 * alone, no threading support, and empty hardware, pixel-format and option lists, so instances
 * differ in nothing.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    ///     Structure for : dfa = Chronomaster DFA (decoders: dfa )
    /// </summary>
    [Serializable]
    public sealed class dfa : VideoDecoderBase
    {
        private const string ConstKey = "dfa";
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];
        /// <summary>
        /// The static readonly field fixes the array reference. The array itself has no elements to
        /// change.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        private const string ConstDescription = @"Chronomaster DFA";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// The constructor body is empty, so all setup happens in the base constructor call.
        /// </summary>
        public dfa() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
