/*
 * Registers the Avid AVI codec decoder with VideoDecoderBase. It declares only the DR1 capability,
 * no threading caps, and empty device, pixel format and option lists.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;
namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]    public sealed class avrn : VideoDecoderBase    {
		
        private const string ConstKey = "avrn";
        private const string ConstDescription = "Avid AVI Codec";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        public avrn() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)        {        }
        /// <summary>
        /// Static fields declared after the constructor are still initialized before any instance
        /// is built, so the base receives empty arrays rather than null.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = {};
        private static readonly PixelFormat[] ConstPixelFormats = {};
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }}
