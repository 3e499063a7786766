using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Class vc1_cuvid.
    /// </summary>
    [Serializable]
    public sealed class vc1_cuvid : VideoDecoderBase
    {
        /// <summary>
        /// The sets of enabled hardware accelerations by decoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Cuda };
        /// <summary>
        /// The sets of recognized pixel formats by decoder.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.cuda, Endian.LittleEndian), new PixelFormat(ColorFormats.nv12, Endian.LittleEndian), new PixelFormat(ColorFormats.p010, Endian.Unspecified), new PixelFormat(ColorFormats.p016, Endian.Unspecified) };

        /// <summary>
        /// Set deinterlacing mode
        /// </summary>
        public enum deintEnum
        {
            /// <summary>
            /// Weave deinterlacing (do nothing).
            /// </summary>
            [Description("Weave deinterlacing (do nothing)")]
            weave = 0,
            /// <summary>
            /// Bob deinterlacing.
            /// </summary>
            [Description("Bob deinterlacing")]
            bob = 1,
            /// <summary>
            /// Adaptive deinterlacing.
            /// </summary>
            [Description("Adaptive deinterlacing")]
            adaptive = 2,
        }

        /// <summary>
        /// The const flags1.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Decoding;
        /// <summary>
        /// The const key
        /// </summary>
        private const string ConstKey = "vc1_cuvid";
        /// <summary>
        /// The const description
        /// </summary>
        private const string ConstDescription = "Nvidia CUVID VC1 decoder";
        /// <summary>
        /// The const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hardware;
        /// <summary>
        /// The const threading caps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("deint", "Set deinterlacing mode", 0, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                { (int)deintEnum.weave, deintEnum.weave.ToString(), "Weave deinterlacing (do nothing)", ConstFlags1 },
                { (int)deintEnum.bob, deintEnum.bob.ToString(), "Bob deinterlacing", ConstFlags1 },
                { (int)deintEnum.adaptive, deintEnum.adaptive.ToString(), "Adaptive deinterlacing", ConstFlags1 },
            }),
            new OptionDefString("gpu", "GPU to be used for decoding", null, ConstFlags1),
            new OptionDefInt("surfaces", "Maximum surfaces to be used for decoding", 25, ConstFlags1, 0, int.MaxValue),
            new OptionDefBool("drop_second_field", "Drop second field when deinterlacing", false, "False", ConstFlags1),
            new OptionDefString("crop", "Crop (top)x(bottom)x(left)x(right)", null, ConstFlags1),
            new OptionDefString("resize", "Resize (width)x(height)", null, ConstFlags1)
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="vc1_cuvid"/> class.
        /// </summary>
        public vc1_cuvid() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// Set deinterlacing mode.
        /// </summary>
        /// <value>The deint.</value>
        [Description("Set deinterlacing mode")]
        [DefaultValue(0)]
        public deintEnum? deint
        {
            // The key is nameof(deint), so renaming this property changes the option name and
            // breaks the match with the "deint" definition. The definition limits values to 0
            // through 2, with 0 (weave) as the default. A null stored value stays null through the
            // nullable cast. A stored number outside that range still casts to a deintEnum value
            // that has no named member.
            get => (deintEnum?)Options.Int[nameof(deint)];
            // The enum is stored as its underlying int. A null value converts to a null int, so
            // null is written through rather than weave (0).
            set => Options.Int[nameof(deint)] = (int?)value;
        }

        /// <summary>
        /// GPU to be used for decoding.
        /// </summary>
        /// <value>The gpu.</value>
        [Description("GPU to be used for decoding")]
        public string gpu
        {
            // The "gpu" definition has a null default, so null here is an ordinary unset state and
            // not a failure.
            get => Options.String[nameof(gpu)];
            set => Options.String[nameof(gpu)] = value;
        }

        /// <summary>
        /// Maximum surfaces to be used for decoding.
        /// </summary>
        /// <value>The surfaces.</value>
        [Description("Maximum surfaces to be used for decoding")]
        [DefaultValue(25)]
        public int? surfaces
        {
            // The definition gives a default of 25 and a range of 0 to int.MaxValue. This property
            // does no range check of its own.
            get => Options.Int[nameof(surfaces)];
            set => Options.Int[nameof(surfaces)] = value;
        }

        /// <summary>
        /// Drop second field when deinterlacing.
        /// </summary>
        /// <value>The drop_second_field.</value>
        [Description("Drop second field when deinterlacing")]
        [DefaultValue(false)]
        public bool? drop_second_field
        {
            // The definition's default is false. A null value is passed through unchanged.
            get => Options.Bool[nameof(drop_second_field)];
            set => Options.Bool[nameof(drop_second_field)] = value;
        }

        /// <summary>
        /// Crop (top)x(bottom)x(left)x(right).
        /// </summary>
        /// <value>The crop.</value>
        [Description("Crop (top)x(bottom)x(left)x(right)")]
        public string crop
        {
            // The expected form is four numbers joined by "x" in top, bottom, left, right order,
            // such as "8x8x0x0". This property neither parses nor validates the string.
            get => Options.String[nameof(crop)];
            set => Options.String[nameof(crop)] = value;
        }

        /// <summary>
        /// Resize (width)x(height).
        /// </summary>
        /// <value>The resize.</value>
        [Description("Resize (width)x(height)")]
        public string resize
        {
            // The expected form is width and height joined by "x", such as "1280x720". Like crop,
            // the string is not parsed or checked here.
            get => Options.String[nameof(resize)];
            set => Options.String[nameof(resize)] = value;
        }
    }
}
