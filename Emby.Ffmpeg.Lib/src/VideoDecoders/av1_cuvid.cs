/*
 * Describes the Nvidia CUVID AV1 hardware decoder to the option model: capability flags, a CUDA
 * device list, four output pixel formats and six options. The parameterless constructor hands all
 * of these to VideoDecoderBase once. Each property reads and writes the inherited Options store
 * under the same key as its option definition, so a key must be renamed in both places together.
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
    [Serializable]    public sealed class av1_cuvid    : VideoDecoderBase    {
		/// <summary>
		/// Applied to every option and enum value below, marking each as a video decoding
		/// parameter.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam
                                                 | AvOptionFlags.Decoding;
        private const string ConstKey = "av1_cuvid";
        private const string ConstDescription = "Nvidia CUVID AV1 decoder";
        /// <summary>
        /// The three flags are combined into one value; unlike the software decoders in this
        /// folder, this set carries Hardware instead of DR1.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay
                                                     | GeneralCaps.AvoidProbing
                                                     | GeneralCaps.Hardware;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices =        {
            HardwareDevice.Cuda
        };
        /// <summary>
        /// The cuda surface format comes first; p010 and p016 are marked little-endian, and the
        /// others leave byte order unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =        {
            new PixelFormat(ColorFormats.cuda, Endian.Unspecified),
            new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
            new PixelFormat(ColorFormats.p010, Endian.LittleEndian),
            new PixelFormat(ColorFormats.p016, Endian.LittleEndian)
        };
        /// <summary>
        /// Values 0, 1 and 2 must stay equal to those in the EnumValueCollection below, because the
        /// deint property casts the stored int straight to this enum without a check.
        /// </summary>
        public enum deintEnum        {            [Description("Weave deinterlacing (do nothing)")] weave = 0,            [Description("Bob deinterlacing")] bob = 1,            [Description("Adaptive deinterlacing")] adaptive = 2        }

        
        /// <summary>
        /// Static initializers run before any instance constructor, so every array and the
        /// definition collection already exist when they are passed here.
        /// </summary>
        public av1_cuvid() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)        {        }
        /// <summary>
        /// deint defaults to 0 over the range 0 to 2. surfaces defaults to 25 over 0 to
        /// int.MaxValue. gpu, crop and resize default to null, and drop_second_field defaults to
        /// false. The deint property that follows casts the stored nullable int to deintEnum?, so
        /// null stays null and 1 reads back as bob.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection        {
            new OptionDefEnum(
                "deint",
                "Set deinterlacing mode",
                0,
                ConstFlags1, 
                0,
                2,
                null,
                new EnumValueCollection        {
                    {
                        0,
                        "weave",
                        "Weave deinterlacing (do nothing)",
                        ConstFlags1
                    },
                    {
                        1,
                        "bob",
                        "Bob deinterlacing",
                        ConstFlags1
                    },
                    {
                        2,
                        "adaptive",
                        "Adaptive deinterlacing",
                        ConstFlags1
                    }
                }),
            new OptionDefString(
                "gpu",
                "GPU to be used for decoding",
                null, 
                ConstFlags1),
            new OptionDefInt(
                "surfaces",
                "Maximum surfaces to be used for decoding",
                25,
                ConstFlags1,
                0,
                int.MaxValue),
            new OptionDefBool(
                "drop_second_field",
                "Drop second field when deinterlacing",
                false,
                "False", 
                ConstFlags1),
            new OptionDefString(
                "crop",
                 "Crop (top)x(bottom)x(left)x(right)", 
                 null,
                 ConstFlags1),
             new OptionDefString(
                 "resize",
                 "Resize (width)x(height)", 
                 null,
                 ConstFlags1)
        };        [DefaultValue(0)]        [Description("Set deinterlacing mode")]        public deintEnum? deint        {            get => (deintEnum?)Options.Int["deint"];            set => Options.Int["deint"] = (int?)value;        }

        [Description("GPU to be used for decoding")]        public string gpu        {            get => Options.String["gpu"];            set => Options.String["gpu"] = value;        }

        /// <summary>
        /// DefaultValue(25) mirrors the definition; the setter stores any int, including negatives,
        /// without checking the declared range.
        /// </summary>
        [DefaultValue(25)]        [Description("Maximum surfaces to be used for decoding")]        public int? surfaces        {            get => Options.Int["surfaces"];            set => Options.Int["surfaces"] = value;        }

        [DefaultValue(false)]        [Description("Drop second field when deinterlacing")]        public bool? drop_second_field        {            get => Options.Bool["drop_second_field"];            set => Options.Bool["drop_second_field"] = value;        }
        /// <summary>
        /// Kept as raw text; per the description, the four edges are joined by x, as in 8x8x0x0.
        /// </summary>
        [Description("Crop (top)x(bottom)x(left)x(right)")]
        public string crop
        {
            get => Options.String["crop"];
            set => Options.String["crop"] = value;
        }
        /// <summary>
        /// Also raw text, such as 1280x720 for width and height.
        /// </summary>
        [Description("Resize (width)x(height)")]
        public string resize
        {
            get => Options.String["resize"];
            set => Options.String["resize"] = value;
        }
    }}
