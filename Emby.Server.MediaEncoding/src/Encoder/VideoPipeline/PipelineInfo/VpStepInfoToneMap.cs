using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Features;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo
{
    /// <summary>
    /// The video pipeline info for tone mapping steps
    /// </summary>
    public class VpStepInfoToneMap : VpStepInfoBase
    {
        /// <summary>
        /// The step type
        /// </summary>
        public override VpStepTypes StepType { get; set; } = VpStepTypes.ToneMap;

        /// <summary>
        /// Initializes a new instance of the <see cref="VpStepInfoToneMap"/> class.
        /// </summary>
        /// <param name="hardwareContext">
        /// The <see cref="HardwareContexts"/> tone mapping is running in.
        /// </param>
        /// <param name="filter">
        /// The <see cref="FeatureBase"/> filter used
        /// </param>
        /// <param name="algorithm">
        /// The tone map algorithm used
        /// </param>
        public VpStepInfoToneMap(
            HardwareContexts hardwareContext,
            FeatureBase filter,
            string algorithm
            ) : base(filter)
        {
            HardwareContext = hardwareContext;
            // The algorithm string is shown as given, and may be null.
            Param = algorithm;
        }
    }
}
