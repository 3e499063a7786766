using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Auto generated from “ffmpeg.exe -help encoder=gif”.
    /// Do not edit!
    /// </summary>
    [Serializable]
    public sealed class gif : VideoEncoderBase
    {
        /// <summary>
        /// Constant Attributes.Flags
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;

        /// <summary>
        /// Constant Attributes.Key
        /// </summary>
        private const string ConstKey = "gif";

        /// <summary>
        /// Constant Attributes.Description
        /// </summary>
        private const string ConstDescription = "GIF (Graphics Interchange Format)";

        /// <summary>
        /// Constant Attributes.GeneralCaps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;

        /// <summary>
        /// Constant Attributes.ThreadingCaps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// ConstantAttributes.HwDevices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();

        /// <summary>
        /// ConstantAttributes.PixelFormats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]{ new PixelFormat(ColorFormats.rgb8, Endian.Unspecified), new PixelFormat(ColorFormats.bgr8, Endian.Unspecified), new PixelFormat(ColorFormats.rgb4_byte, Endian.Unspecified), new PixelFormat(ColorFormats.bgr4_byte, Endian.Unspecified), new PixelFormat(ColorFormats.gray, Endian.Unspecified), new PixelFormat(ColorFormats.pal8, Endian.Unspecified) };

        /// <summary>
        /// Constructor
        /// </summary>
        public gif() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {

        }

        /// <summary>
        /// Gif option definitions.
        /// </summary>
        public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Model.Options.Collections.OptionDefCollection
        {
            new Model.Options.Definitions.OptionDefFlags("gifflags", "set GIF flags", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, new Emby.Ffmpeg.Model.Options.Collections.FlagValueCollection{
                { "offsetting", "enable picture offsetting", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
                { "transdiff", "enable transparency detection between frames", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
            }),
            new Model.Options.Definitions.OptionDefBool("gifimage", "enable encoding only images per frame", false, "False", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
            new Model.Options.Definitions.OptionDefBool("global_palette", "write a palette to the global gif header where feasible", true, "True", AvOptionFlags.Encoding | AvOptionFlags.VideoParam)
        };

        /// <summary>
        /// Gif flags.
        /// </summary>
        [Description("Set GIF flags")]
        [DefaultValue(null)]
        public gifflagsEnum? gifflags
        {
            get { return Common.FlagsConverter.ParseAsFlags<gifflagsEnum>(Options.Flags["gifflags"]); }
            set { Options.Flags["gifflags"] = Common.FlagsConverter.ToFlagsString(value); }
        }

        /// <summary>
        /// Flag enumeration for option “gifflags”.
        /// </summary>
        [Flags]
        public enum gifflagsEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// Enable picture offsetting
            /// </summary>
            [Description("Enable picture offsetting")]
            offsetting = 1,

            /// <summary>
            /// Enable transparency detection between frames
            /// </summary>
            [Description("Enable transparency detection between frames")]
            transdiff = 2
        }

        /// <summary>
        /// Enable encoding only images per frame.
        /// </summary>
        [Description("Enable encoding only images per frame")]
        [DefaultValue(false)]
        public bool? gifimage
        {
            get { return Options.Bool["gifimage"]; }
            set { Options.Bool["gifimage"] = value; }
        }

        /// <summary>
        /// Write a palette to the global gif header where feasible.
        /// </summary>
        [Description("Write a palette to the global gif header where feasible")]
        [DefaultValue(true)]
        public bool? global_palette
        {
            get { return Options.Bool["global_palette"]; }
            set { Options.Bool["global_palette"] = value; }
        }
    }
}
