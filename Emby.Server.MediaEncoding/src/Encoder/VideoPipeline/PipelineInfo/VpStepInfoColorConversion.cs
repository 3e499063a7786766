using Emby.Ffmpeg.Common;
using Emby.Media.Common.Extensions;
using Emby.Ffmpeg.Model.Features;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo
{
    /// <summary>
    /// The video pipeline info for color conversion steps
    /// </summary>
    public class VpStepInfoColorConversion : VpStepInfoBase
    {
        /// <summary>
        /// The step type
        /// </summary>
        public override VpStepTypes StepType { get; set; } = VpStepTypes.ColorConversion;

        /// <summary>
        /// Initializes a new instance of the <see cref="VpStepInfoColorConversion"/> class.
        /// </summary>
        /// <param name="hardwareContext">
        /// The <see cref="HardwareContexts"/> color conversion is running in.
        /// </param>
        /// <param name="filter">
        /// The <see cref="FeatureBase"/> filter used
        /// </param>
        /// <param name="targetFormat">
        /// The <see cref="ColorFormats"/> target of the conversion step.
        /// </param>
        public VpStepInfoColorConversion(
            HardwareContexts hardwareContext,
            FeatureBase filter,
            ColorFormats targetFormat
            ) : base(filter)
        {
            // The hardware context is stored so the base class can derive both HardwareContextName
            // and IsHardwareContext from it; None is shown as Software.
            HardwareContext = hardwareContext;
            // Only the target format's description is shown as the parameter; the source format is
            // not recorded on this step.
            Param = $"{targetFormat.GetDescription()}";
        }
    }
}
