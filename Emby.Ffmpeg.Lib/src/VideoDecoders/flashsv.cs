/*
 * Registers the "flashsv" video decoder with VideoDecoderBase from constants: DR1 only, no
 * threading, no hardware devices and no options. It is the only decoder in this document that
 * declares a pixel format.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class flashsv : VideoDecoderBase
    {
        private const string ConstKey = "flashsv";
        private const string ConstDescription = "Flash Screen Video v1";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        /// <summary>
        /// Lists bgr24 as the single pixel format, with Endian.Unspecified as its byte order; every
        /// instance shares this one array.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.bgr24, Endian.Unspecified) };
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        
        public flashsv() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}
