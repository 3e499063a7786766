/*
 * Describes the APNG video encoder to the option layer as a key, a description and a static set of
 * option definitions, and exposes typed properties over those options. The constructor forwards
 * the key, the description, the caller-supplied capabilities, hardware devices and pixel formats,
 * and the shared OptionDefinitions to VideoEncoderBase. Each property reads and writes the base
 * class's Options store using the same string key as its definition, so a key renamed in one place
 * must also be renamed in the other.
 */
using Emby.Ffmpeg.Model.Attributes;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Stream = System.IO.Stream;

namespace Emby.Ffmpeg.Tests.VideoEncoders
{
    /// <summary>
    /// APNG (Animated Portable Network Graphics) image
    /// </summary>
    public sealed class apng : VideoEncoderBase
    {
        /// <summary>
        /// The new modifier hides any member named Enums inherited from VideoEncoderBase, so
        /// apng.Enums resolves to this nested class that holds the prediction modes.
        /// </summary>
        public new static class Enums
        {
            /// <summary>
            /// Prediction method
            /// </summary>
            public enum pred
            {
                /// <summary>
                /// none(0): Prediction method
                /// </summary>
                [Description("none [0]: Prediction method")]
                none = 0,
                /// <summary>
                /// sub(1): Prediction method
                /// </summary>
                [Description("sub [1]: Prediction method")]
                sub = 1,
                /// <summary>
                /// up(2): Prediction method
                /// </summary>
                [Description("up [2]: Prediction method")]
                up = 2,
                /// <summary>
                /// avg(3): Prediction method
                /// </summary>
                [Description("avg [3]: Prediction method")]
                avg = 3,
                /// <summary>
                /// paeth(4): Prediction method
                /// </summary>
                [Description("paeth [4]: Prediction method")]
                paeth = 4,
                /// <summary>
                /// mixed(5): Prediction method
                /// </summary>
                [Description("mixed [5]: Prediction method")]
                mixed = 5
            }
        }

        /// <summary>
        /// Marks an option as both an encoding parameter and a video parameter; every option
        /// definition and every pred enum value below uses this combined flag.
        /// </summary>
        private const AvOptionFlags ConstOptionFlags1 = AvOptionFlags.EncodingParam | AvOptionFlags.VideoParam;
        /// <summary>
        /// Key passed first to the base constructor to identify this encoder.
        /// </summary>
        private const string ConstKey = "apng";
        private const string ConstDescription = "APNG (Animated Portable Network Graphics) image";
        /// <summary>
        /// Static one-entry hardware device array holding v4l2m2m, built once for the type rather
        /// than for each instance.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
        {
            HardwareDevice.v4l2m2m
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="apng"/> class.
        /// </summary>
        /// <param name="generalCapabilities">The general capabilities.</param>
        /// <param name="threadingCapabilities">The threading capabilities.</param>
        /// <param name="supportedHardwareDevices">The supported hardware devices.</param>
        /// <param name="supportedPixelFormats">The supported pixel formats.</param>
        public apng(
            GeneralCaps? generalCapabilities,
            ThreadingCaps? threadingCapabilities,
            IEnumerable<HardwareDevice> supportedHardwareDevices,
            IEnumerable<PixelFormat> supportedPixelFormats) : base(
            ConstKey,
            ConstDescription,
            generalCapabilities,
            threadingCapabilities,
            supportedHardwareDevices,
            supportedPixelFormats,
            OptionDefinitions)
        {

        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(
                "dpi",
                "Set image resolution (in dots per inch)",
                0,
                ConstOptionFlags1,
                0,
                65536),
            new OptionDefInt(
                "dpm",
                "Set image resolution (in dots per meter)",
                0,
                ConstOptionFlags1,
                0,
                65536),
            new OptionDefEnum(
                "pred",
                "Prediction method",
                0,
                ConstOptionFlags1,
                null,
                null,
                typeof(Enums.pred),
                new EnumValueCollection
                {
                    { 0, "none", null, ConstOptionFlags1 },
                    { 1, "sub", null, ConstOptionFlags1 },
                    { 2, "up", null, ConstOptionFlags1 },
                    { 3, "avg", null, ConstOptionFlags1 },
                    { 4, "paeth", null, ConstOptionFlags1 },
                    { 5, "mixed", null, ConstOptionFlags1 }
                })
        };

        /// <summary>
        /// Set image resolution (in dots per inch)
        /// </summary>
        [Description("Set image resolution (in dots per inch)")]
        [DefaultValue(0)]
        [MinValue(0), MaxValue(65536)]
        public int? dpi
        {
            // Reads dpi from the integer store; its definition gives a default of 0 and a range of
            // 0 to 65536, which matches the attributes above.
            get { return Options.Int["dpi"]; }
            // Stores the nullable int as given; this setter does no range check against 0 to 65536
            // itself.
            set { Options.Int["dpi"] = value; }
        }

        /// <summary>
        /// Prediction method
        /// </summary>
        public Enums.pred? pred
        {
            // Casts the stored integer back to Enums.pred, which works because the definition's
            // numeric values 0 to 5 equal the enum members' values, so a stored 4 reads back as
            // paeth; a stored null stays null.
            get { return (Enums.pred?)(Options.Int["pred"]); }
            // Stores the enum as its int value, so setting paeth writes 4 and setting null writes
            // null; the definition lists six values, from none through mixed.
            set { Options.Int["pred"] = (int?)value; }
        }
    }
}
