using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Features;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Session.Transcoding;
using System.Text;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo
{
    /// <summary>
    /// The base class for video pipeline step infos
    /// </summary>
    public abstract class VpStepInfoBase : VpStepInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VpStepInfoBase"/> class.
        /// </summary>
        /// <param name="ffmpegFeature">
        /// The <see cref="FeatureBase"/> associated with the step.
        /// </param>
        protected VpStepInfoBase(FeatureBase ffmpegFeature)
        {
            // A null feature is allowed; the ffmpeg name, description and options then stay null.
            FfmpegName = ffmpegFeature?.Key;
            FfmpegDescription = ffmpegFeature?.Description;
            FfmpegOptions = ffmpegFeature?.Options?.BuildParameters();
        }
          

        /// <summary>
        /// Gets or sets the <see cref="HardwareContexts"/> this step is at.
        /// </summary>
        protected HardwareContexts HardwareContext { get; set; }

        /// <inheritdoc/>
        public override string StepTypeName
        {
            // Computed from StepType; the empty setter discards assignments, and a setter is kept
            // so the override compiles.
            get => StepType.GetDescription();
            set { }
        }
        /// <inheritdoc/>
        public override string HardwareContextName
        {
            // None maps to "Software"; any other context shows its description.
            get => (HardwareContext == HardwareContexts.None)
                ? "Software"
                : HardwareContext.GetDescription();
            set { }
        }
        /// <inheritdoc/>
        public override bool IsHardwareContext
        {
            // True for every context except None.
            get => HardwareContext != HardwareContexts.None;
            set { }
        }
        /// <inheritdoc/>
        public override string Name
        {
            get => StepType.GetDescription();
            set { }
        }
        /// <inheritdoc/>
        public override string Short
        {
            // The first character of the step type description is used, so descriptions must be
            // non-empty or Substring throws.
            get => StepType.GetDescription().Substring(0, 1);
            set { }
        }
        /// <summary>
        /// Gets the name of the hardware context.
        /// </summary>
        /// <param name="secondaryFramework">
        /// The <see cref="SecondaryFrameworks"/> to retrieve the hardware context name for.
        /// </param>
        /// <returns>
        /// The name of the hardware context.
        /// </returns>
        protected string GetHwContextName(SecondaryFrameworks secondaryFramework)
        {
            // Mirrors HardwareContextName: Cpu is shown as "Software", anything else as its
            // details text.
            return (secondaryFramework == SecondaryFrameworks.None)
                    ? "Software"
                    : secondaryFramework.GetDetails();
        }
    }
}
