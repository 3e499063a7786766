/*
 * Records the closed-caption split step for the pipeline report, with the hardware context of the
 * frames.
 */
using System.Globalization;
using Emby.Ffmpeg.Model.Features;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo
{
    /// <summary>
    /// The step that splits closed captions off the video.
    /// </summary>
    public class VpStepInfoSplitCaptions : VpStepInfoBase
    {
        public override VpStepTypes StepType { get; set; } = VpStepTypes.SplitCaptions;

        public VpStepInfoSplitCaptions(
            HardwareContexts hardwareContext,
            FeatureBase filter,
            string actionText
            ) : base(filter)
        {
            HardwareContext = hardwareContext;
            // Param shows the caller's action text unchanged, so the report wording is chosen
            // where the step is created.
            Param = actionText;
        }
    }
}
