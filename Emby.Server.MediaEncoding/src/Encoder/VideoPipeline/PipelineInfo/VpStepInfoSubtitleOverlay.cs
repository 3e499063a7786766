using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Features;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo
{
    /// <summary>
    /// The video pipeline info for subtitle overlay steps
    /// </summary>
    public class VpStepInfoSubtitleOverlay : VpStepInfoBase
    {
        /// <summary>
        /// The step type
        /// </summary>
        public override VpStepTypes StepType { get; set; } = VpStepTypes.SubtitleOverlay;

        /// <summary>
        /// Initializes a new instance of the <see cref="VpStepInfoSubtitleOverlay"/> class.
        /// </summary>
        /// <param name="hardwareContext">
        /// The <see cref="HardwareContexts"/> the overlay is running in.
        /// </param>
        /// <param name="filter">
        /// The <see cref="FeatureBase"/> filter used
        /// </param>
        /// <param name="actionText">
        /// An information description about the step.
        /// </param>
        public VpStepInfoSubtitleOverlay(
            HardwareContexts hardwareContext,
            FeatureBase filter,
            string actionText
            ) : base(filter)
        {
            // actionText is not used; every overlay step shows the fixed text "Subtitles".
            HardwareContext = hardwareContext;
            Param = "Subtitles";
        }
    }
}
