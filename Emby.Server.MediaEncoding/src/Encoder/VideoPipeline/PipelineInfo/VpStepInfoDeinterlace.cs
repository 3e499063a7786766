using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Features;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo
{
    /// <summary>
    /// The video pipeline info for deinterlacing steps
    /// </summary>
    public class VpStepInfoDeinterlace : VpStepInfoBase
    {
        /// <summary>
        /// The step type
        /// </summary>
        public override VpStepTypes StepType { get; set; } = VpStepTypes.Deinterlace;

        /// <summary>
        /// Initializes a new instance of the <see cref="VpStepInfoDeinterlace"/> class.
        /// </summary>
        /// <param name="hardwareContext">
        /// The <see cref="HardwareContexts"/> deinterlacing is running in.
        /// </param>
        /// <param name="filter">
        /// The <see cref="FeatureBase"/> used
        /// </param>
        public VpStepInfoDeinterlace(
            HardwareContexts hardwareContext,
            FeatureBase filter
            ) : base(filter)
        {
            // Deinterlace steps carry no parameter; only the context and the filter data from the
            // base are recorded.
            HardwareContext = hardwareContext;
        }
    }
}
