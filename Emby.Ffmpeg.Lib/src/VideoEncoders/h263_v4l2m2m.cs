/*
 * Registers the V4L2 mem2mem H.263 encoder with the base encoder model by passing a fixed key,
 * description, capability flags, empty device and pixel-format lists and two buffer-count option
 * definitions to the base constructor. The two properties then read and write those options in the
 * base Options.Int store, keyed by the same names as the definitions.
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
    public sealed class h263_v4l2m2m
        : VideoEncoderBase
    {
        #region Constant

             /// <summary>
             /// Raw flag value given to both option definitions below.
             /// </summary>
             private const AvOptionFlags ConstFlags1 = ((AvOptionFlags)(17));

        #endregion // Constant

        #region Constant

        private const string ConstKey = "h263_v4l2m2m";

        private const string ConstDescription = "V4L2 mem2mem H.263 encoder wrapper";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Hardware | GeneralCaps.Delay;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// These static arrays are empty and shared by every instance.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };

        #endregion

        #region Constructor

        /// <summary>
        /// The static OptionDefinitions initializer runs before any instance constructor, so the
        /// base receives the filled collection.
        /// </summary>
        public h263_v4l2m2m()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
            // Empty
        }

        #endregion

        #region Definitions

        /// <summary>
        /// Arguments run name, help, default, flags, minimum, maximum: output buffers default to 16
        /// within 6 to int.MaxValue, and capture buffers default to 4 within 4 to int.MaxValue.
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
            // The key must equal the definition's name so that the getter and setter address the
            // defined option.
            get { return Options.Int["num_output_buffers"]; }
            set { Options.Int["num_output_buffers"] = value; }
        }

        [System.ComponentModel.Description("Number of buffers in the capture context")]
        [System.ComponentModel.DefaultValue(4)]
        public int? num_capture_buffers
        {
            // Same keying rule: this string must match num_capture_buffers in OptionDefinitions.
            get { return Options.Int["num_capture_buffers"]; }
            set { Options.Int["num_capture_buffers"] = value; }
        }

        #endregion
    }
}
