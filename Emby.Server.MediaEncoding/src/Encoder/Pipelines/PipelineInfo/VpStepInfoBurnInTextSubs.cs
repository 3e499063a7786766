/*
 * Records a text-subtitle burn-in step for the pipeline report, tagged with the hardware context
 * the frames were in.
 */
using System.Globalization;
using Emby.Ffmpeg.Model.Features;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo
{
    /// <summary>
    /// A step that burns text subtitles into the video.
    /// </summary>
    public class VpStepInfoBurnInTextSubs : VpStepInfoBase
    {
        public override VpStepTypes StepType { get; set; } = VpStepTypes.BurnInTextSubs;

        public VpStepInfoBurnInTextSubs(
            HardwareContexts hardwareContext,
            FeatureBase filter,
            string actionText
            ) : base(filter)
        {
            HardwareContext = hardwareContext;
            // Param is a fixed label, the same for every burn-in step.
            Param = "Subtitles";
        }
    }
}
