/*
 * Records a rotation step for the pipeline report, with the angle shown as the step's parameter.
 */
using System.Globalization;
using Emby.Ffmpeg.Model.Features;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo
{
    /// <summary>
    /// A rotation step; Param shows the angle in degrees.
    /// </summary>
    public class VpStepInfoRotate : VpStepInfoBase
    {
        public override VpStepTypes StepType { get; set; } = VpStepTypes.Rotate;

        public VpStepInfoRotate(
            HardwareContexts hardwareContext,
            FeatureBase filter,
            int angle
            ) : base(filter)
        {
            HardwareContext = hardwareContext;
            // Invariant culture keeps the digits free of locale formatting, so angle 90 becomes
            // "90°" and -90 becomes "-90°".
            Param = angle.ToString(CultureInfo.InvariantCulture) + "°";
        }
    }
}
