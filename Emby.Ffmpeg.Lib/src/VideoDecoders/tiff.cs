using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class tiff : VideoDecoderBase
    {
        /// <summary>
        /// These flags are shared by every option definition in this class and mark each one as a
        /// decoding video parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;

        private const string ConstKey = "tiff";

        private const string ConstDescription = "TIFF image";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads | GeneralCaps.Experimental;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];

        /// <summary>
        /// Has no initializer; it is assigned only in the static constructor below.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        public tiff()
            : base("tiff", "TIFF image", GeneralCaps.FrameThreads | GeneralCaps.Experimental, ThreadingCaps.Frame, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// The Description and DefaultValue attributes mirror the text and default given in the
        /// matching OptionDefBool, so change them together.
        /// </summary>
        [Description("Decode subimage instead if available")]
        [DefaultValue(false)]
        public bool? subimage
        {
            get
            {
                return Options.Bool["subimage"];
            }

            set
            {
                Options.Bool["subimage"] = value;
            }
        }

        [Description("Decode embedded thumbnail subimage instead if available")]
        [DefaultValue(false)]
        public bool? thumbnail
        {
            get
            {
                return Options.Bool["thumbnail"];
            }

            set
            {
                Options.Bool["thumbnail"] = value;
            }
        }

        [Description("Page number of multi-page image to decode (starting from 1)")]
        [DefaultValue(0)]
        public int? page
        {
            get
            {
                return Options.Int["page"];
            }

            set
            {
                Options.Int["page"] = value;
            }
        }

        static tiff()
        {
            var definitions = new OptionDefCollection();

            definitions.Add(new OptionDefBool("subimage", "decode subimage instead if available", defaultValue: false, defaultValueText: "False", flags: ConstFlags1));
            definitions.Add(new OptionDefBool("thumbnail", "decode embedded thumbnail subimage instead if available", defaultValue: false, defaultValueText: "False", flags: ConstFlags1));
            // nameof(page) yields the key page, which matches the indexer key used by the page
            // property. Accepted values run from 0 to 65535 (ushort.MaxValue), and the default is
            // 0.
            definitions.Add(new OptionDefInt(nameof(page), "page number of multi-page image to decode (starting from 1)", defaultValue: 0, flags: ConstFlags1, min: 0, max: ushort.MaxValue));

            OptionDefinitions = definitions;
        }
    }
}
