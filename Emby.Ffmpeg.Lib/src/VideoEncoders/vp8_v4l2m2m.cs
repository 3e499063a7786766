/*
 * Describes a hardware VP8 encoder to the ffmpeg model layer. Constant key, description,
 * capability flags and two integer option definitions go to VideoEncoderBase in the constructor.
 * Two nullable properties then read and write the matching entries of the inherited Options store
 * under the same string keys.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <remarks>
    /// This codec is auto-generated.
    /// </remarks>
    [System.Serializable]
    public sealed class vp8_v4l2m2m : VideoEncoderBase
    {
        /// <summary>
        /// Both option definitions below carry this one flag set, which marks them as encoding-time
        /// video parameters.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding|AvOptionFlags.VideoParam;
        private const string ConstKey = "vp8_v4l2m2m";
        private const string ConstDescription = "V4L2 mem2mem VP8 encoder wrapper";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Hardware|GeneralCaps.Experimental;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// This array and the pixel-format array below are both empty, so the base receives no
        /// hardware device and no pixel format for this encoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[]
        {
        };
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[]
        {
        };
        /// <summary>
        /// One static collection is shared by every instance. Each entry gives name, text, default,
        /// flags, minimum and maximum: output buffers default to 16 within 6..int.MaxValue, and
        /// capture buffers default to 4, which is also their minimum.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("num_output_buffers", "Number of buffers in the output context", 16, ConstFlags1, 6,
                int.MaxValue),
            new OptionDefInt("num_capture_buffers", "Number of buffers in the capture context", 4, ConstFlags1, 4,
                int.MaxValue),
        };

        public vp8_v4l2m2m() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        /// <summary>"Number of buffers in the output context"</summary>
        /// <remarks>Range from 6 to 2147483647. Default is 16.</remarks>
        [Description("Number of buffers in the output context")]
        [DefaultValue(16)]
        public int? num_output_buffers
        {
            // The key must stay equal to the definition name above. The value passes straight
            // through, and the bounds are recorded only in OptionDefinitions.
            get { return Options.Int["num_output_buffers"]; }
            set { Options.Int["num_output_buffers"] = value; }
        }

        /// <summary>"Number of buffers in the capture context"</summary>
        /// <remarks>Range from 4 to 2147483647. Default is 4.</remarks>
        [Description("Number of buffers in the capture context")]
        [DefaultValue(4)]
        public int? num_capture_buffers
        {
            // A value set here is stored under "num_capture_buffers" as given; reading it back
            // returns that same int?.
            get { return Options.Int["num_capture_buffers"]; }
            set { Options.Int["num_capture_buffers"] = value; }
        }
    }
}
