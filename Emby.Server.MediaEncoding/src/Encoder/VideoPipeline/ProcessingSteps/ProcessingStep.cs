/*
 * Wraps one transcoding demand as a plan step; its name and description come from the demand's
 * ToString and GetDetails, and callers set its hardware flags.
 */
using Emby.Server.MediaEncoding.Encoder.Demands;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.ProcessingSteps
{
    public class ProcessingStep : ProcessingStepBase
    {
        public ProcessingStep(TranscodingDemandBase demand)
        {
            Demand = demand;
        }

        public TranscodingDemandBase Demand { get; }

        public override string Name => Demand.ToString();

        public override string Description => Demand.GetDetails();
    }
}
