/*
 * Describes the hevc_v4l2m2m encoder to VideoEncoderBase through constant identity and capability
 * values, empty hardware-device and pixel-format lists, and two integer options. The static
 * constructor builds the option definitions once, before any instance exists. The instance
 * constructor then hands them to the base. The two properties read and write values in Options.Int
 * under the same names the definitions use, so those strings must stay in step.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// FFmpeg video encoder hevc_v4l2m2m.
    /// </summary>
    [Serializable]
    public sealed class hevc_v4l2m2m : VideoEncoderBase
    {
        // PRIVATE CONSTANTS

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Encoding;

        private const string ConstKey = "hevc_v4l2m2m";
        private const string ConstDescription = "V4L2 mem2mem HEVC encoder wrapper";
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)16392;
        /// <summary>
        /// Zero sets no threading capability flags.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = 0;

        /// <summary>
        /// Empty array: no hardware devices are listed for this encoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        // PUBLIC CONSTRUCTORS

        static hevc_v4l2m2m()
        {
            // Output buffers default to 16 with a minimum of 6, capture buffers default to 4 with
            // a minimum of 4, and neither has an upper bound below int.MaxValue.
            var definitions = new OptionDefCollection
            {
                new OptionDefInt("num_output_buffers", "Number of buffers in the output context",
                    16, ConstFlags1,
                    6, int.MaxValue),
                new OptionDefInt("num_capture_buffers", "Number of buffers in the capture context",
                    4, ConstFlags1,
                    4, int.MaxValue),
            };
            // The property is get-only, so the static constructor is the only place it can be set.
            OptionDefinitions = definitions;
        }

        /// <summary>
        /// Every instance passes the same shared OptionDefinitions collection to the base.
        /// </summary>
        public hevc_v4l2m2m() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        // PUBLIC PROPERTIES

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Number of buffers in the output context
        /// </summary>
        [Description("Number of buffers in the output context")]
        [DefaultValue(16)]
        public int? num_output_buffers { get => Options.Int["num_output_buffers"]; set => Options.Int["num_output_buffers"] = value; }

        /// <summary>
        /// Number of buffers in the capture context
        /// </summary>
        [Description("Number of buffers in the capture context")]
        [DefaultValue(4)]
        public int? num_capture_buffers { get => Options.Int["num_capture_buffers"]; set => Options.Int["num_capture_buffers"] = value; }
    }
}
