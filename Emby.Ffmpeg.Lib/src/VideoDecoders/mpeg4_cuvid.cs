/*
 * Describes the Nvidia CUVID hardware MPEG-4 decoder and exposes its six decoder options as typed
 * properties. A static constructor builds the option definitions once, with their names, defaults
 * and ranges. The constructor then passes them to VideoDecoderBase with the fixed key, capability
 * flags and format lists. Each property reads and writes the Options store by the same string key
 * used in its definition, so a property name, its definition and its key must change together.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [System.Serializable]
    public sealed class mpeg4_cuvid : VideoDecoderBase
    {
        public static OptionDefCollection OptionDefinitions { get; }

        //
        // video decoder: 'mpeg4_cuvid'
        //  - type: video
        //  - general-capabilities
        //   . delay
        //   . avoid-probing
        //   . hardware
        //  - supported-hw-devices
        //   . 'CUDA'
        //  - supported-pixel-formats
        //   . 'cuda'
        //   . 'nv12'
        //   . 'p010le'
        //   . 'p016le'
        //  - options:
        //    'deint'
        //    'gpu'
        //    'surfaces'
        //    'drop_second_field'
        //    'crop'
        //    'resize'
        //

        static mpeg4_cuvid()
        {
            // The definitions are built in a local variable, so the public property is set only
            // once the collection is complete.
            var optionDefinitions = new OptionDefCollection();

            // The accepted range of 0 to 2 matches the three named values below and the deintEnum
            // members, and the default of 0 is weave.
            optionDefinitions.Add(new OptionDefEnum("deint", "Set deinterlacing mode", 0, ConstFlags1, 0, 2,
                null, new EnumValueCollection
                {
                    { 0, "weave", "Weave deinterlacing (do nothing)", ConstFlags1 },
                    { 1, "bob", "Bob deinterlacing", ConstFlags1 },
                    { 2, "adaptive", "Adaptive deinterlacing", ConstFlags1 }
                }));
            optionDefinitions.Add(new OptionDefString("gpu", "GPU to be used for decoding", null, ConstFlags1));
            // The default of 25 matches the DefaultValue on the surfaces property, and any
            // non-negative int up to int.MaxValue is in range.
            optionDefinitions.Add(new OptionDefInt("surfaces", "Maximum surfaces to be used for decoding", 25, ConstFlags1, 0, int.MaxValue));
            // The default is given both as the bool false and as its text form.
            optionDefinitions.Add(new OptionDefBool("drop_second_field", "Drop second field when deinterlacing", false,
                "False", ConstFlags1));
            // Stored as free text; per the description, the four crop edges are joined by x in
            // top, bottom, left, right order.
            optionDefinitions.Add(new OptionDefString("crop", "Crop (top)x(bottom)x(left)x(right)", null, ConstFlags1));
            optionDefinitions.Add(new OptionDefString("resize", "Resize (width)x(height)", null, ConstFlags1));

            OptionDefinitions = optionDefinitions;
        }

        public enum deintEnum  // 'deint'
        {
            [Description("Weave deinterlacing (do nothing)")]
            weave = 0,

            [Description("Bob deinterlacing")]
            bob = 1,

            [Description("Adaptive deinterlacing")]
            adaptive = 2
        }

        private const string ConstKey = "mpeg4_cuvid";
        private const string ConstDescription = "Nvidia CUVID MPEG4 decoder";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hardware;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Cuda };
        /// <summary>
        /// p010 and p016 are pinned to little-endian, while cuda and nv12 leave byte order
        /// unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new PixelFormat(ColorFormats.cuda, Endian.Unspecified),
            new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
            new PixelFormat(ColorFormats.p010, Endian.LittleEndian),
            new PixelFormat(ColorFormats.p016, Endian.LittleEndian)
        };
        /// <summary>
        /// Because this is a const, the static constructor can use it even though it is declared
        /// later in the class. Every option and enum value here shares these two flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Decoding;

        [Description("Set deinterlacing mode"), DefaultValue(0)]
        public deintEnum? deint
        {
            // A null int maps to a null enum, and the enum value bob is stored as the int 1.
            get => (deintEnum?)Options.Int["deint"];
            set => Options.Int["deint"] = (int?)value;
        }

        [Description("GPU to be used for decoding")]
        public string gpu
        {
            get => Options.String["gpu"];
            set => Options.String["gpu"] = value;
        }

        [Description("Maximum surfaces to be used for decoding"), DefaultValue(25)]
        public int? surfaces
        {
            get => Options.Int["surfaces"];
            set => Options.Int["surfaces"] = value;
        }

        [Description("Drop second field when deinterlacing"), DefaultValue(false)]
        public bool? drop_second_field
        {
            get => Options.Bool["drop_second_field"];
            set => Options.Bool["drop_second_field"] = value;
        }

        [Description("Crop (top)x(bottom)x(left)x(right)")]
        public string crop
        {
            get => Options.String["crop"];
            set => Options.String["crop"] = value;
        }

        [Description("Resize (width)x(height)")]
        public string resize
        {
            get => Options.String["resize"];
            set => Options.String["resize"] = value;
        }

        /// <summary>
        /// Uses the collection filled by the static constructor, which the runtime runs before any
        /// instance constructor.
        /// </summary>
        public mpeg4_cuvid()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats,
                OptionDefinitions)
        {
        }
    }
}
