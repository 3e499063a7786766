/*
 * Describes the Nvidia CUVID hardware VP9 decoder, with its capabilities, its CUDA device and its
 * output pixel formats. The constants and OptionDefinitions go to the VideoDecoderBase
 * constructor. Six options are declared: a deinterlacing mode, a GPU choice, a surface count, a
 * field-drop switch and crop and resize strings. Each typed property reads and writes the
 * instance's Options store in the typed map (Int, String or Bool) that matches its definition,
 * under the same string key. An option moved between types must be changed in both places.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class vp9_cuvid : VideoDecoderBase
    {
        /// <summary>
        /// Every option in this file shares this pair of flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Decoding;
        private const string ConstKey = "vp9_cuvid";
        private const string ConstDescription = "Nvidia CUVID VP9 decoder";
        /// <summary>
        /// Unlike the QSV decoders here, this one sets the Hardware flag.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Hardware | GeneralCaps.AvoidProbing | GeneralCaps.Delay;
        /// <summary>
        /// default is the zero enum value, so no threading flag is set.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = default;
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Cuda };
        /// <summary>
        /// The list of output pixel formats begins with the cuda format.
        /// </summary>
        private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = {
            new Media.Model.Types.PixelFormat(ColorFormats.cuda, Endian.LittleEndian),
            new Media.Model.Types.PixelFormat(ColorFormats.nv12, Endian.LittleEndian),
            new Media.Model.Types.PixelFormat(ColorFormats.p010, Endian.Unspecified),
            new Media.Model.Types.PixelFormat(ColorFormats.p016, Endian.Unspecified)
        };

        public vp9_cuvid() : base(
            ConstKey, ConstDescription,
            ConstGeneralCaps, ConstThreadingCaps,
            ConstHwDevices, ConstPixelFormats, OptionDefinitions
            )
        {
        }

        // ReSharper disable once InconsistentNaming
        public enum deintEnum
        {
            /// <summary>
            /// The numbers 0 to 2 must match the deint definition's entries and its 0 to 2 range,
            /// because the property converts by plain cast.
            /// </summary>
            [global::System.ComponentModel.Description("Weave deinterlacing (do nothing)")]
            weave = 0,
            [global::System.ComponentModel.Description("Bob deinterlacing")]
            bob = 1,
            [global::System.ComponentModel.Description("Adaptive deinterlacing")]
            adaptive = 2
        }

        /// <summary>
        /// This is a single static collection shared by every instance. The string options default
        /// to null, surfaces defaults to 25 within 0 to int.MaxValue, and deint defaults to 0.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("deint", "Set deinterlacing mode",
                0, ConstFlags1, 0, 2, null, new EnumValueCollection
                {
                    {0, "weave", "Weave deinterlacing (do nothing)", ConstFlags1},
                    {1, "bob", "Bob deinterlacing", ConstFlags1},
                    {2, "adaptive", "Adaptive deinterlacing", ConstFlags1}
                }),
            new OptionDefString("gpu", "GPU to be used for decoding", null, ConstFlags1),
            new OptionDefInt("surfaces", "Maximum surfaces to be used for decoding", 25, ConstFlags1, 0, int.MaxValue),
            new OptionDefBool("drop_second_field", "Drop second field when deinterlacing",false, "False", ConstFlags1),
            new OptionDefString("crop", "Crop (top)x(bottom)x(left)x(right)", null, ConstFlags1),
            new OptionDefString("resize", "Resize (width)x(height)", null, ConstFlags1)
        };

        [global::System.ComponentModel.Description("Set deinterlacing mode")]
        [global::System.ComponentModel.DefaultValue(0)]
        public deintEnum? deint
        {
            // A null stored value comes back as a null enum; an integer outside 0 to 2 comes back
            // as an unnamed enum value.
            get { return (deintEnum?)this.Options.Int["deint"]; }
            set { this.Options.Int["deint"] = (int?)value; }
        }

        /// <summary>
        /// There is no DefaultValue attribute because the definition's default is null.
        /// </summary>
        [global::System.ComponentModel.Description("GPU to be used for decoding")]
        public string gpu
        {
            get { return this.Options.String["gpu"]; }
            set { this.Options.String["gpu"] = value; }
        }

        /// <summary>
        /// DefaultValue(25) repeats the surfaces definition and must be kept in step with it.
        /// </summary>
        [global::System.ComponentModel.Description("Maximum surfaces to be used for decoding")]
        [global::System.ComponentModel.DefaultValue(25)]
        public int? surfaces
        {
            get { return this.Options.Int["surfaces"]; }
            set { this.Options.Int["surfaces"] = value; }
        }

        /// <summary>
        /// This option lives in the Bool map, unlike the integer and string options around it.
        /// </summary>
        [global::System.ComponentModel.Description("Drop second field when deinterlacing")]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool? drop_second_field
        {
            get { return this.Options.Bool["drop_second_field"]; }
            set { this.Options.Bool["drop_second_field"] = value; }
        }

        /// <summary>
        /// The value is stored as given; this class does not check its shape.
        /// </summary>
        [global::System.ComponentModel.Description("Crop (top)x(bottom)x(left)x(right)")]
        public string crop
        {
            get { return this.Options.String["crop"]; }
            set { this.Options.String["crop"] = value; }
        }

        /// <summary>
        /// Like crop, the value is kept as a plain string with a null default.
        /// </summary>
        [global::System.ComponentModel.Description("Resize (width)x(height)")]
        public string resize
        {
            get { return this.Options.String["resize"]; }
            set { this.Options.String["resize"] = value; }
        }
    }
}
