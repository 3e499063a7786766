/*
 * Registers the AVS video decoder with VideoDecoderBase. Its only capability is DR1, it declares
 * no threading caps, and its device, pixel format and option lists are all empty.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;
namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]    public sealed class avs : VideoDecoderBase    {
		
        private const string ConstKey = "avs";
        private const string ConstDescription = "AVS (Audio Video Standard) video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        public avs() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)        {        }
        /// <summary>
        /// Declaring these after the constructor is harmless: static initialization completes
        /// before any instance exists, so the base gets empty arrays.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = {};
        private static readonly PixelFormat[] ConstPixelFormats = {};
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }}
