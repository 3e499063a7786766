using Emby.Ffmpeg.Common;
using Emby.Media.Common.Extensions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Session.Transcoding;
using System;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo
{
    /// <summary>
    /// The video pipeline info for decoding steps
    /// </summary>
    public class VpStepInfoDecode : VpStepInfoBase
    {
        /// <summary>
        /// The step type
        /// </summary>
        public override VpStepTypes StepType { get; set; } = VpStepTypes.Decode;

        /// <summary>
        /// Initializes a new instance of the <see cref="VpStepInfoDecode"/> class.
        /// </summary>
        /// <param name="ffmpegDecoder">
        /// The <see cref="VideoDecoderBase"/> decoder used.
        /// </param>
        /// <param name="videoDecoder">
        /// The <see cref="VideoDecoderBase"/> decoder used.
        /// </param>
        public VpStepInfoDecode(
            VideoDecoderBase ffmpegDecoder,
            Codecs.VideoCodecs.Decoders.VideoDecoderBase videoDecoder) : base(ffmpegDecoder)
        {
            // Decode steps take their context from the decoder's secondary framework rather than a
            // HardwareContexts value, so these properties are overridden below.
            HardwareContextName = GetHwContextName(videoDecoder.SecondaryFramework);
            IsHardwareContext = videoDecoder.SecondaryFramework != SecondaryFrameworks.None;

            // Any framework other than Cpu counts as hardware, so the name gets the HW prefix.
            string prefix = IsHardwareContext ? "HW" : "SW";
            Name = $"{prefix} Decode {videoDecoder.VideoMediaType.GetDescription()}";

            // A named codec device is preferred; otherwise the framework codec is shown
            // upper-cased. A null CodecDeviceInfo falls through to FrameworkCodec.
            Param = videoDecoder.CodecDeviceInfo?.Name ?? videoDecoder.FrameworkCodec.ToUpper();
            ParamShort = videoDecoder.VideoMediaType.GetDescription();
            // Short uses the enum name, while ParamShort uses its description, so the two may
            // differ in spelling.
            Short = videoDecoder.VideoMediaType.ToString().ToUpper();
        }

        /// <summary>
        /// Sealed overrides replace the base getters, which ignore writes and read from
        /// HardwareContext; without them the values set in the constructor would be lost.
        /// </summary>
        public sealed override string HardwareContextName { get; set; }
        public sealed override bool IsHardwareContext { get; set; }
        public sealed override string Name { get; set; }

        public sealed override string Short { get; set; }
    }
}
