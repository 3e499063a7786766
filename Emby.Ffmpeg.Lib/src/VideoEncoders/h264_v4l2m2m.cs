/*
 * Registers the V4L2 mem2mem H.264 encoder with the base encoder model, supplying a fixed key,
 * description, Hardware and Delay capabilities, empty device and pixel-format lists and two
 * integer buffer-count options. Its two nullable properties get and set those options through the
 * base Options.Int store under the definitions' own names.
 */
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    [Serializable]
    public sealed class h264_v4l2m2m
        : VideoEncoderBase
    {
        #region Constant

             /// <summary>
             /// Flag value shared by both option definitions in this class.
             /// </summary>
             private const AvOptionFlags ConstFlags1 = ((AvOptionFlags)(17));

        #endregion // Constant

        #region Constant

        private const string ConstKey = "h264_v4l2m2m";

        private const string ConstDescription = "V4L2 mem2mem H.264 encoder wrapper";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Hardware | GeneralCaps.Delay;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Empty static arrays, shared by all instances of this encoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion

        #region Constructor

        /// <summary>
        /// The base receives OptionDefinitions already filled, since static initializers complete
        /// before the first instance constructor.
        /// </summary>
        public h264_v4l2m2m()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
            // Empty
        }

        #endregion

        #region Definitions

        /// <summary>
        /// Each entry lists name, help, default, flags, minimum and maximum: 16 output buffers by
        /// default with 6 as the floor, and 4 capture buffers by default with 4 as the floor, both
        /// capped at int.MaxValue.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            // num_queued_bufs = AVOption { .name = "num_output_buffers", .help = "Number of buffers in the output context", .offset = OFFSET(num_queued_bufs), .type = AV_OPT_TYPE...
            new OptionDefInt("num_output_buffers", "Number of buffers in the output context", 16, ConstFlags1, 6, int.MaxValue),

            // num_queued_bufs = AVOption { .name = "num_capture_buffers", .help = "Number of buffers in the capture context", .offset = OFFSET(num_queued_bufs), .type = AV_OPTI...
            new OptionDefInt("num_capture_buffers", "Number of buffers in the capture context", 4, ConstFlags1, 4, int.MaxValue),

        };

        #endregion

        #region Properties

        [System.ComponentModel.Description("Number of buffers in the output context")]
        [System.ComponentModel.DefaultValue(16)]
        public int? num_output_buffers
        {
            // Using the definition's exact name as the key keeps this property and the option
            // entry in step.
            get { return Options.Int["num_output_buffers"]; }
            set { Options.Int["num_output_buffers"] = value; }
        }

        [System.ComponentModel.Description("Number of buffers in the capture context")]
        [System.ComponentModel.DefaultValue(4)]
        public int? num_capture_buffers
        {
            // This string must likewise match num_capture_buffers in OptionDefinitions.
            get { return Options.Int["num_capture_buffers"]; }
            set { Options.Int["num_capture_buffers"] = value; }
        }

        #endregion

}
}
