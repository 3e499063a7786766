using Emby.Ffmpeg.Common;
using Emby.Media.Common.Extensions;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Session.Transcoding;
using System;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo
{
    /// <summary>
    /// The video pipeline info for encoding steps
    /// </summary>
    public class VpStepInfoEncode : VpStepInfoBase
    {
        /// <summary>
        /// The step type
        /// </summary>
        public override VpStepTypes StepType { get; set; } = VpStepTypes.Encode;

        /// <summary>
        /// Initializes a new instance of the <see cref="VpStepInfoEncode"/> class.
        /// </summary>
        /// <param name="videoEncoder">
        /// The <see cref="VideoEncoderBase"/> encoder used.
        /// </param>
        /// <param name="ffmpegEncoder">
        /// The <see cref="VideoEncoderBase"/> encoder used.
        /// </param>
        public VpStepInfoEncode(
            VideoEncoderBase ffmpegEncoder,
            Codecs.VideoCodecs.Encoders.VideoEncoderBase videoEncoder) : base(ffmpegEncoder)
        {
            // Encode steps take their context from the encoder's secondary framework; Cpu is
            // reported as Software.
            HardwareContextName = GetHwContextName(videoEncoder.SecondaryFramework);
            IsHardwareContext = videoEncoder.SecondaryFramework != SecondaryFrameworks.None;

            // Any framework other than Cpu is labelled HW, matching IsHardwareContext.
            string prefix = IsHardwareContext ? "HW" : "SW";
            Name = $"{prefix} Encode {videoEncoder.VideoMediaType.GetDescription()}";

            // The device name is preferred over the upper-cased framework codec when a device is
            // known.
            Param = videoEncoder.CodecDeviceInfo?.Name ?? videoEncoder.FrameworkCodec.ToUpper();
            ParamShort = videoEncoder.VideoMediaType.GetDescription();
            Short = videoEncoder.VideoMediaType.ToString().ToUpper();
        }

        /// <summary>
        /// These overrides store the values set in the constructor; the base versions are computed
        /// and discard writes.
        /// </summary>
        public sealed override string HardwareContextName { get; set; }
        public sealed override bool IsHardwareContext { get; set; }
        public sealed override string Name { get; set; }
        public sealed override string Short { get; set; }
    }
}
