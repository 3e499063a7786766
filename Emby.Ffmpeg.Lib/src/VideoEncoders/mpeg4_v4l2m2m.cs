/*
 * Describes the mpeg4_v4l2m2m encoder to the option framework. Constants give its key, label and
 * flags, OptionDefinitions declares two buffer-count settings with their defaults and lower
 * bounds, and the constructor passes everything to VideoEncoderBase. The two properties read and
 * write the base's integer Options store under the same keys.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{    
    /*
     V4L2 mem2mem MPEG4 encoder wrapper

     Encoder mpeg4_v4l2m2m
 General capabilities: encode_init
 Threading capabilities: none
  -num_capture_buffers <int>        E..V....... Number of buffers in the capture context (from 4 to INT_MAX) (default 4)
  -num_output_buffers <int>        E..V....... Number of buffers in the output context (from 6 to INT_MAX) (default 16)
 
     */
    [Serializable]
    public sealed class mpeg4_v4l2m2m : VideoEncoderBase
    {
        const AvOptionFlags ConstFlags1 = FFmpegUtils.EncodingParamFlag;

        public mpeg4_v4l2m2m() 
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        
        }

        const string ConstKey = @"mpeg4_v4l2m2m";
        const string ConstDescription = @"V4L2 mem2mem MPEG4 encoder wrapper";
        /// <summary>
        /// Hardware is set here even though no hardware device is listed.
        /// </summary>
        const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.Hardware;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Both this array and the pixel format array are empty, so no hardware device or pixel
        /// format is advertised for this encoder.
        /// </summary>
        static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };
        static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };
        /// <summary>
        /// Output buffers default to 16 with a minimum of 6; capture buffers default to 4, which is
        /// also their minimum.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(@"num_output_buffers", @"Number of buffers in the output context", 16, ConstFlags1, 6, int.MaxValue)
            {

            },
            new OptionDefInt(@"num_capture_buffers", @"Number of buffers in the capture context", 4, ConstFlags1, 4, int.MaxValue)
            {

            },
        };

        [Description(@"Number of buffers in the output context")]
        [DefaultValue(16)]
        public int?
            num_output_buffers
        {
            get => Options.Int[@"num_output_buffers"];

            set => Options.Int[@"num_output_buffers"] = value;
        }

        /// <summary>
        /// Because the default equals the minimum, the capture buffer count can only be raised from
        /// its default, never lowered within the declared range.
        /// </summary>
        [Description(@"Number of buffers in the capture context")]
        [DefaultValue(4)]
        public int?
            num_capture_buffers
        {
            get => Options.Int[@"num_capture_buffers"];

            set => Options.Int[@"num_capture_buffers"] = value;
        }

    }
}
