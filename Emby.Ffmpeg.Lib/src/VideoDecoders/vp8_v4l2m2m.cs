/*
 * Registers a video decoder keyed "vp8_v4l2m2m" with options for its output and capture buffer
 * counts. It has the same option layout as the other v4l2m2m decoders in this set, but a different
 * capability set. The static constructor completes OptionDefinitions before the first instance, so
 * the instance constructor can forward it to VideoDecoderBase. The typed properties go through the
 * inherited Options store by key.
 */
using System;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Enums;

using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Protocols;

using Emby.Ffmpeg.Model.Interfaces;

using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;


using Emby.Ffmpeg.Model.Features;

using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class vp8_v4l2m2m : VideoDecoderBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;

        private const string ConstKey = "vp8_v4l2m2m";
        private const string ConstDescription = "V4L2 mem2mem VP8 decoder wrapper";

        /// <summary>
        /// Unlike the mpeg2, mpeg4, vc1 and vp9 decoders here, this one advertises Delay,
        /// AvoidProbing and Hardware instead of OtherThreads.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hardware;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Empty even though Hardware is set above, so the base receives no device and no pixel
        /// format.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        public vp8_v4l2m2m() : base(
            ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
        {
        }

        /// <summary>
        /// Assigned once in the static constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        private const string ConstNumOutputBuffers = "num_output_buffers";

        [Description("Number of buffers in the output context")]
        [DefaultValue(16)]
        public int? num_output_buffers
        {
            get => Options.Int[ConstNumOutputBuffers];
            set => Options.Int[ConstNumOutputBuffers] = value;
        }

        private const string ConstNumCaptureBuffers = "num_capture_buffers";

        [Description("Number of buffers in the capture context")]
        [DefaultValue(20)]
        public int? num_capture_buffers
        {
            get => Options.Int[ConstNumCaptureBuffers];
            set => Options.Int[ConstNumCaptureBuffers] = value;
        }

        static vp8_v4l2m2m()
        {
            var ret = new OptionDefCollection();

            // Default 16 within 6 to int.MaxValue. The DefaultValue(16) attribute above must match
            // it.
            ret.Add(new OptionDefInt(ConstNumOutputBuffers
                , "Number of buffers in the output context"
                , 16
                , ConstFlags1
                , 6
                , int.MaxValue));

            // The lower bound equals the default of 20, so the capture count can only be raised.
            ret.Add(new OptionDefInt(ConstNumCaptureBuffers
                , "Number of buffers in the capture context"
                , 20
                , ConstFlags1
                , 20
                , int.MaxValue));

            OptionDefinitions = ret;
        }
    }
}
