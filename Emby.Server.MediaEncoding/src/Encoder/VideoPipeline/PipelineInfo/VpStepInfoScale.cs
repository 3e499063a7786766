using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Features;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo
{
    /// <summary>
    /// The video pipeline info for scaling steps
    /// </summary>
    public class VpStepInfoScale : VpStepInfoBase
    {
        /// <summary>
        /// The step type
        /// </summary>
        public override VpStepTypes StepType { get; set; } = VpStepTypes.Scale;

        /// <summary>
        /// Initializes a new instance of the <see cref="VpStepInfoScale"/> class.
        /// </summary>
        /// <param name="hardwareContext">
        /// The <see cref="HardwareContexts"/> scaling is running in.
        /// </param>
        /// <param name="filter">
        /// The <see cref="FeatureBase"/> filter used
        /// </param>
        /// <param name="width">
        /// The width the scale operation is scale to.
        /// </param>
        /// <param name="height">
        /// The height the scale operation is scale to.
        /// </param>
        public VpStepInfoScale(
            HardwareContexts hardwareContext,
            FeatureBase filter,
            string width,
            string height
            ) : base(filter)
        {
            HardwareContext = hardwareContext;

            // Param is set only when both sides parse as integers. Expressions such as "-2" still
            // parse, but "iw/2" leaves Param unset.
            if (int.TryParse(width, out int w) && int.TryParse(height, out int h))
            {
                // The original strings are shown, for example "1280x720".
                Param = $"{width}x{height}";
            }
        }
    }
}
