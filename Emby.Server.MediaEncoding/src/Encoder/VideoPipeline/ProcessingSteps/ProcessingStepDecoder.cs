/*
 * Represents the decoder as a plan step whose hardware flags and reason are fixed at construction
 * from IsHardwareCodec.
 */
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.ProcessingSteps
{
    public class ProcessingStepDecoder : ProcessingStepBase
    {
        private readonly bool canDoInHardware;
        private readonly bool willDoInHardware;
        private readonly string reason;

        public ProcessingStepDecoder(VideoDecoderBase videoDecoder)
        {
            VideoDecoder = videoDecoder;
            canDoInHardware = videoDecoder.IsHardwareCodec;
            willDoInHardware = videoDecoder.IsHardwareCodec;
            reason = videoDecoder.IsHardwareCodec ? "Hardware Codec" : "Software Codec";
        }

        /// <summary>
        /// The setters here and below ignore assigned values, so plan configuration cannot change
        /// the decoder's flags or reason. WillDoInHardware always equals CanDoInHardware, e.g. both
        /// false for a software codec with the reason "Software Codec".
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

        public override string Name => VideoDecoder.Name;

        public override string Description => string.Empty;

        public VideoDecoderBase VideoDecoder { get; }
    }
}
