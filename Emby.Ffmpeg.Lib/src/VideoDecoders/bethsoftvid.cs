/*
 * Registers the Bethesda VID decoder with VideoDecoderBase. Its single capability is DR1, it has
 * no threading caps, and its devices, pixel formats and options are empty collections.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;
namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]    public sealed class bethsoftvid : VideoDecoderBase    {
		
        private const string ConstKey = "bethsoftvid";
        private const string ConstDescription = "Bethesda VID video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        public bethsoftvid() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)        {        }
        /// <summary>
        /// These static arrays are built before the first instance constructor runs, so the base
        /// receives empty arrays and never null, whatever their textual position.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = {};
        private static readonly PixelFormat[] ConstPixelFormats = {};
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }}
