/*
 * Registers the Avid 1:1 10-bit RGB Packer decoder with VideoDecoderBase. It sets only DR1 and no
 * threading caps, and it passes no hardware devices, pixel formats or options.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;
namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]    public sealed class avrp : VideoDecoderBase    {
		
        private const string ConstKey = "avrp";
        private const string ConstDescription = "Avid 1:1 10-bit RGB Packer";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        public avrp() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)        {        }
        /// <summary>
        /// These statics are initialized before the first instance constructor runs, so empty
        /// arrays, not nulls, reach the base despite being declared below it.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = {};
        private static readonly PixelFormat[] ConstPixelFormats = {};
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }}
