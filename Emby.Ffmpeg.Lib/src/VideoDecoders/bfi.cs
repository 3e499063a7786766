/*
 * Registers the Brute Force & Ignorance decoder with VideoDecoderBase. It sets only DR1 and no
 * threading caps, and it passes empty device, pixel format and option lists.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;
namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]    public sealed class bfi : VideoDecoderBase    {
		
        private const string ConstKey = "bfi";
        private const string ConstDescription = "Brute Force & Ignorance";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        public bfi() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)        {        }
        /// <summary>
        /// Static initializers complete before any instance is constructed, so these empty arrays,
        /// declared after the constructor, still reach the base as non-null.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = {};
        private static readonly PixelFormat[] ConstPixelFormats = {};
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }}
