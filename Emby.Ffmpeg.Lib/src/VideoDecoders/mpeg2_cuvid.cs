/*
 * Describes an MPEG-2 video decoder on a CUDA device and exposes its private options as typed
 * properties. Its capability flags, device, pixel formats and option set equal those of
 * mpeg1_cuvid; only the key and the description differ. The constructor passes these constants and
 * the static definitions to the base. Each property maps to the Options entry of the same key, and
 * null passes through unchanged.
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
    [Serializable]
    public sealed class mpeg2_cuvid : VideoDecoderBase
    {
        /// <summary>
        /// Every option below uses these flags: decoding and video.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "mpeg2_cuvid";
        private const string ConstDescription = "Nvidia CUVID MPEG2VIDEO decoder";
        /// <summary>
        /// Hardware, Delay and AvoidProbing; with ThreadingCaps.None no threading mode is
        /// advertised.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hardware;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Cuda };

        /// <summary>
        /// Order is cuda, nv12, p010, p016; p010 and p016 state little-endian order, the other two
        /// leave it unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
                            {
                                 new PixelFormat(ColorFormats.cuda, Endian.Unspecified),
                                 new PixelFormat(ColorFormats.nv12, Endian.Unspecified),
                                 new PixelFormat(ColorFormats.p010, Endian.LittleEndian),
                                 new PixelFormat(ColorFormats.p016, Endian.LittleEndian)
                             };

        /// <summary>
        /// Initializes a new instance of the <see cref="mpeg2_cuvid" /> class.
        /// </summary>
        public mpeg2_cuvid()
          : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>
        /// Values 0, 1 and 2 follow member order and must stay aligned with the deint
        /// EnumValueCollection, because the property casts numbers straight to this enum.
        /// </summary>
        public enum deintEnum
        {
            [Description("Weave deinterlacing (do nothing)")]
            weave,
            [Description("Bob deinterlacing")]
            bob,
            [Description("Adaptive deinterlacing")] 
            adaptive
        }

        /// <summary>
        /// Keys must match the strings in the properties. deint defaults to 0 within 0 to 2,
        /// surfaces defaults to 25 with a lower bound of 0, and the string options default to null.
        /// The drop_second_field default text formats as "False".
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("deint", "Set deinterlacing mode",0,AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 0, 2,
                null,
                new EnumValueCollection
                {
                    {0, "weave", "Weave deinterlacing (do nothing)", ConstFlags1},
                    {1, "bob", "Bob deinterlacing", ConstFlags1},
                    {2, "adaptive", "Adaptive deinterlacing", ConstFlags1}
                }
            ),
            new OptionDefString("gpu", "GPU to be used for decoding", null, ConstFlags1),
            new OptionDefInt("surfaces", "Maximum surfaces to be used for decoding", 25, ConstFlags1, 0, int.MaxValue),
            new OptionDefBool("drop_second_field", "Drop second field when deinterlacing", false, 
                $"{false}", ConstFlags1),
            new OptionDefString("crop", "Crop (top)x(bottom)x(left)x(right)", null, ConstFlags1),
            new OptionDefString("resize", "Resize (width)x(height)", null, ConstFlags1),
        };

        [Description("Set deinterlacing mode")]
        [DefaultValue(0)]
        public deintEnum? deint
        {
            get
            {
                int? value = Options.Int["deint"];
                // Null stays null instead of becoming weave.
                if (value == null ) return null;
                // A stored 1 becomes bob.
                deintEnum ret = (deintEnum)value;
                return ret;
            }
            // The nullable cast stores adaptive as 2 and null as null.
            set { Options.Int["deint"] = (int?)value; }
        }

        [Description("GPU to be used for decoding")]
        public string gpu
        {
            get { return Options.String["gpu"]; }
            set { Options.String["gpu"] = value; }
        }

        [Description("Maximum surfaces to be used for decoding")]
        [DefaultValue(25)]
        public int? surfaces
        {
            // No range check here; the value is returned exactly as stored.
            get { return Options.Int["surfaces"]; }
            set { Options.Int["surfaces"] = value; }
        }

        [Description("Drop second field when deinterlacing")]
        [DefaultValue(false)]
        public bool? drop_second_field
        {
            get { return Options.Bool["drop_second_field"]; }
            set { Options.Bool["drop_second_field"] = value; }
        }

        /// <summary>
        /// Kept as raw text such as "16x16x0x0" (top 16, bottom 16, left 0, right 0) and not parsed
        /// by this class.
        /// </summary>
        [Description("Crop (top)x(bottom)x(left)x(right)")]
        public string crop
        {
            get { return Options.String["crop"]; }
            set { Options.String["crop"] = value; }
        }

        /// <summary>
        /// Kept as raw text such as "1920x1080"; width comes before height.
        /// </summary>
        [Description("Resize (width)x(height)")]
        public string resize
        {
            get { return Options.String["resize"]; }
            set { Options.String["resize"] = value; }
        }
    }

}
