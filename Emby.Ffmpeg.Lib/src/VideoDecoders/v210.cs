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
    public sealed class v210 : VideoDecoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;

        private const string ConstKey = "v210";

        private const string ConstDescription = "Uncompressed 4:2:2 10-bit";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;

        /// <summary>
        /// Both threading flags are set here, while v210x passes ThreadingCaps.None.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice | ThreadingCaps.Frame;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];

        public static OptionDefCollection OptionDefinitions { get; }

        public v210()
            : base("v210", "Uncompressed 4:2:2 10-bit", GeneralCaps.FrameThreads, ThreadingCaps.Slice | ThreadingCaps.Frame, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        [Description("Custom V210 stride")]
        [DefaultValue(0)]
        public int? custom_stride
        {
            get
            {
                return Options.Int["custom_stride"];
            }

            set
            {
                Options.Int["custom_stride"] = value;
            }
        }

        static v210()
        {
            var definitions = new OptionDefCollection();

            // Accepts values from -1 up to int.MaxValue with a default of 0; the DefaultValue
            // attribute on custom_stride repeats that default.
            definitions.Add(new OptionDefInt("custom_stride", "Custom V210 stride", defaultValue: 0, flags: ConstFlags1, min: -1, max: int.MaxValue));

            OptionDefinitions = definitions;
        }
    }
}
