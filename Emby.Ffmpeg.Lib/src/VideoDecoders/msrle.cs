/*
 * Describes the Microsoft RLE video decoder under the key msrle. The parameterless constructor
 * forwards its fixed key, description, DR1 capability and no-threading setting to
 * VideoDecoderBase, with empty device, format and option lists.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    // ReSharper disable once InconsistentNaming
    [System.Serializable]
    public sealed class msrle : VideoDecoderBase
    {
        /// <summary>
        /// Static, so one empty collection serves all instances; this class adds no entries.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        //
        // video decoder: 'msrle'
        //  - type: video
        //  - general-capabilities
        //   . dr1
        //  - options:
        //

        private const string ConstKey = "msrle";
        private const string ConstDescription = "Microsoft RLE";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Empty arrays, not null, so nothing is declared for hardware or pixel formats.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        public msrle()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats,
                OptionDefinitions)
        {
        }
    }
}
