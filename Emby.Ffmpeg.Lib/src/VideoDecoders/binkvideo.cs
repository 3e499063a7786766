/*
 * Registers the Bink video decoder with VideoDecoderBase. It declares DR1 as its only capability,
 * no threading caps, and empty hardware device, pixel format and option lists.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;
namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]    public sealed class binkvideo : VideoDecoderBase    {
		
        private const string ConstKey = "binkvideo";
        private const string ConstDescription = "Bink video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        public binkvideo() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)        {        }
        /// <summary>
        /// The constructor above can use these because static fields are initialized before any
        /// instance is built; the base gets empty arrays.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = {};
        private static readonly PixelFormat[] ConstPixelFormats = {};
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }}
