/*
 * Describes the MJPEG decoder, key "mjpeg", and exposes its one option, extern_huff. A static
 * constructor builds the option definition before the instance constructor reads
 * OptionDefinitions. The extern_huff property reads and writes the same name in the Options bool
 * store, so the definition name and the indexer key must stay identical. It lists MediaCodec as
 * its one hardware device.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// MJPEG (Motion JPEG)
    /// </summary>
    [Serializable]
    public sealed class MjpegDecoder : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "mjpeg";
        private const string ConstDescription = "MJPEG (Motion JPEG)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.MediaCodec };

        private static readonly PixelFormat[] ConstPixelFormats = { };
        public static OptionDefCollection OptionDefinitions { get; }
        #pragma warning restore IDE1006

        static MjpegDecoder()
        {
            OptionDefCollection list = new OptionDefCollection();
            // Default false, with "False" as its text form; the flags come from ConstFlags1.
            list.Add(new OptionDefBool("extern_huff", "Use external huffman table.", false, "False", ConstFlags1));

            // Assigned last, so the get-only property is set only after the list is complete.
            OptionDefinitions = list;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MjpegDecoder"/> class.
        /// </summary>
        public MjpegDecoder()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #region Properties

        /// <summary>
        /// Use external huffman table.
        /// </summary>
        [Description("Use external huffman table.")]
        [DefaultValue(false)]
        public bool? extern_huff
        {
            get => Options.Bool["extern_huff"];
            set => Options.Bool["extern_huff"] = value;
        }
        #endregion
    }
}
