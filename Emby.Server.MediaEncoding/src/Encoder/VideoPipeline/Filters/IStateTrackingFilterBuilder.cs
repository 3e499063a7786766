using System.Collections.ObjectModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Media.Model.Enums;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder
{
    /// <summary>
    /// Builds a video filter chain while tracking the processing state after each step.
    /// Implementations decide how appended filters and context switches change CurrentState and
    /// what ProcessingStates records. Call EnsureSoftwareContext or EnsureHardwareContext before
    /// appending filters that need a given context; extraHwFrames and uploadFilter are optional and
    /// may be null when the defaults suffice.
    /// </summary>
    public interface IStateTrackingFilterBuilder
    {
        /// <summary>
        /// Gets the most recent processing state.
        /// </summary>
        ProcessingStateBase CurrentState { get; }

        /// <summary>
        /// Gets the collection of processing states.
        /// </summary>
        ReadOnlyCollection<ProcessingStateBase> ProcessingStates { get; }

        /// <summary>
        /// Adds the specified filter.
        /// </summary>
        /// <typeparam name="T">The type of filter.</typeparam>
        /// <param name="filter">The filter.</param>
        void Append<T>(T filter) where T : VideoFilterBase;

        /// <summary>
        /// Ensures we are using light-weight software context.
        /// </summary>
        void EnsureSoftwareContext();

        /// <summary>
        /// Ensures we are using hardware acceleration.
        /// </summary>
        /// <param name="hardwareContext">The hardware context to utilize.</param>
        /// <param name="extraHwFrames">The optional extra HW frames to allocate.</param>
        /// <param name="uploadFilter">The optional upload filter to use.</param>
        void EnsureHardwareContext(HardwareContexts hardwareContext, int? extraHwFrames, VideoFilterBase uploadFilter = null);

        /// <summary>
        /// Logs the last processing states.
        /// </summary>
        void LogProcessingStates();
    }
}
