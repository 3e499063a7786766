/*
 * Describes the Nvidia CUVID HEVC hardware decoder as a fixed set of capability constants plus six
 * settable decoding options. The constructor passes the key, the capability flags, the single Cuda
 * device, the accepted pixel formats and the static OptionDefinitions to VideoDecoderBase. Each
 * typed property reads or writes the inherited Options store under a key produced by nameof. Every
 * property name therefore has to stay identical to the name of its entry in OptionDefinitions, or
 * reads and writes would target a key that no definition describes.
 */
#nullable enable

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
    /// The hevc_cuvid video decoder type.
    /// </summary>
    [Serializable]
    public sealed class hevc_cuvid : VideoDecoderBase
    {
        #region Non-Flags Constants

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        private const string ConstKey = "hevc_cuvid";
        private const string ConstDescription = "Nvidia CUVID HEVC decoder";
        /// <summary>
        /// Carries the Hardware flag, where hevc_qsv uses Hybrid; the three flags are OR-ed into
        /// one value before reaching the base constructor.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hardware;
        /// <summary>
        /// No slice or frame threading is declared for this decoder.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Cuda is the only hardware device type listed.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Cuda };
        /// <summary>
        /// The cuda surface format comes first, then nv12; p010 and p016 hold 16-bit samples and so
        /// carry a little-endian byte order, while the cuda and nv12 entries leave byte order
        /// unspecified.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.cuda, Endian.Unspecified), new PixelFormat(ColorFormats.nv12, Endian.Unspecified), new PixelFormat(ColorFormats.p010, Endian.LittleEndian), new PixelFormat(ColorFormats.p016, Endian.LittleEndian) };

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="hevc_cuvid"/> class.
        /// </summary>
        public hevc_cuvid() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
        {
        }

        #endregion

        #region Constants & Statics

        /// <summary>
        /// Gets the OptionDefinitions property.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefEnum("deint", "Set deinterlacing mode", 0, AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 0, 2, null, new EnumValueCollection()  { { 0, "weave", "Weave deinterlacing (do nothing)", AvOptionFlags.Decoding | AvOptionFlags.VideoParam } , { 1, "bob", "Bob deinterlacing", AvOptionFlags.Decoding | AvOptionFlags.VideoParam } , { 2, "adaptive", "Adaptive deinterlacing", AvOptionFlags.Decoding | AvOptionFlags.VideoParam }  }) ,
            new OptionDefString("gpu", "GPU to be used for decoding", null, AvOptionFlags.Decoding | AvOptionFlags.VideoParam) ,
            new OptionDefInt("surfaces", "Maximum surfaces to be used for decoding", 25, AvOptionFlags.Decoding | AvOptionFlags.VideoParam, 0, int.MaxValue) ,
            new OptionDefBool("drop_second_field", "Drop second field when deinterlacing", false, "False", AvOptionFlags.Decoding | AvOptionFlags.VideoParam) ,
            new OptionDefString("crop", "Crop (top)x(bottom)x(left)x(right)", null, AvOptionFlags.Decoding | AvOptionFlags.VideoParam) ,
            new OptionDefString("resize", "Resize (width)x(height)", null, AvOptionFlags.Decoding | AvOptionFlags.VideoParam) ,
        };

        #endregion

        #region Properties

        /// <summary>
        /// The option is stored as an int in the Int table and exposed as the nested enum. The
        /// attribute default 0 matches the definition's default, which is weave, and the definition
        /// limits values to 0 through 2.
        /// </summary>
        [Description("Set deinterlacing mode")]
        [DefaultValue(0)]
        public deintEnum? deint
        {
            // Casting int? to deintEnum? keeps a null as null; a stored 1 reads back as
            // deintEnum.bob.
            get => (deintEnum?)Options.Int[nameof(deint)];
            // Assigning null stores null rather than 0, and assigning adaptive stores the integer
            // 2.
            set => Options.Int[nameof(deint)] = (int?)value;
        }

        /// <summary>
        /// There is no DefaultValue attribute here, in line with the null default in the string
        /// definition.
        /// </summary>
        [Description("GPU to be used for decoding")]
        public string? gpu
        {
            get => Options.String[nameof(gpu)];
            set => Options.String[nameof(gpu)] = value;
        }

        /// <summary>
        /// The default of 25 mirrors the definition, whose allowed range runs from 0 to
        /// int.MaxValue, so a negative count lies outside it.
        /// </summary>
        [Description("Maximum surfaces to be used for decoding")]
        [DefaultValue(25)]
        public int? surfaces
        {
            get => Options.Int[nameof(surfaces)];
            set => Options.Int[nameof(surfaces)] = value;
        }

        /// <summary>
        /// This is a nullable bool whose definition defaults to false and also carries the text
        /// "False".
        /// </summary>
        [Description("Drop second field when deinterlacing")]
        [DefaultValue(false)]
        public bool? drop_second_field
        {
            get => Options.Bool[nameof(drop_second_field)];
            set => Options.Bool[nameof(drop_second_field)] = value;
        }

        /// <summary>
        /// The whole crop is held as one string in the described layout, for example "8x8x0x0" for
        /// top 8, bottom 8, left 0 and right 0; nothing here splits or validates it.
        /// </summary>
        [Description("Crop (top)x(bottom)x(left)x(right)")]
        public string? crop
        {
            get => Options.String[nameof(crop)];
            set => Options.String[nameof(crop)] = value;
        }

        /// <summary>
        /// This uses the same single-string form as crop, for example "1280x720" for width 1280 and
        /// height 720.
        /// </summary>
        [Description("Resize (width)x(height)")]
        public string? resize
        {
            get => Options.String[nameof(resize)];
            set => Options.String[nameof(resize)] = value;
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// The member values equal the integers in the deint definition's EnumValueCollection, so
        /// renumbering only one side would make the property and the definition disagree.
        /// </summary>
        public enum deintEnum
        {
            [Description("Weave deinterlacing (do nothing)")]
            weave = 0,
            [Description("Bob deinterlacing")]
            bob = 1,
            [Description("Adaptive deinterlacing")]
            adaptive = 2,
        }

        #endregion
    }
}
