/*
 * Represents the encoder as a plan step whose hardware flags and reason are fixed at construction
 * from IsHardwareCodec.
 */
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.ProcessingSteps
{
    public class ProcessingStepEncoder : ProcessingStepBase
    {
        private readonly bool canDoInHardware;
        private readonly bool willDoInHardware;
        private readonly string reason;

        public ProcessingStepEncoder(VideoEncoderBase videoEncoder)
        {
            VideoEncoder = videoEncoder;
            canDoInHardware = videoEncoder.IsHardwareCodec;
            willDoInHardware = videoEncoder.IsHardwareCodec;
            reason = videoEncoder.IsHardwareCodec ? "Hardware Codec" : "Software Codec";
        }

        /// <summary>
        /// The setters here and below ignore assigned values, so plan configuration cannot change
        /// the encoder's flags or reason. WillDoInHardware always equals CanDoInHardware, e.g. both
        /// true for a hardware codec with the reason "Hardware Codec".
        /// </summary>
        public override bool CanDoInHardware
        {
            get => canDoInHardware;
            set { }
        }

        public override bool WillDoInHardware
        {
            get => willDoInHardware;
            set { }
        }

        public override string Reason
        {
            get => reason;
            set { }
        }

        public override string Name => VideoEncoder.Name;

        public override string Description => string.Empty;

        public VideoEncoderBase VideoEncoder { get; }
    }
}
