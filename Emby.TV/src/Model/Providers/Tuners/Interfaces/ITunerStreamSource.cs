using System.IO.Pipelines;
using System.Threading.Tasks;

namespace Emby.TV.Model.Providers.Tuners.Interfaces;

/// <summary>
/// OpenInput returns false if the source is already being read. Complete only marks the end of
/// input; Completion finishes after that, or on failure.
/// </summary>
public interface ITunerStreamSource
{
    /// <summary>
    /// Signals that the source has all input data written and that it can be considered for closed once all pending data is read.
    /// </summary>
    void Complete();

    /// <summary>
    /// Gets the recommended batch size to use when pulling data from <see cref="PipelineReader"/>.
    /// </summary>
    /// <remarks>This value should be used when creating <see cref="System.IO.Pipelines.Pipe"/> instances.</remarks>
    int RecommendedBatchSize { get; }

    /// <summary>
    /// Opens the source for reading.
    /// </summary>
    /// <returns>true if successfully opend; false if the source is already being read.</returns>
    Task<bool> OpenInput();

    /// <summary>
    /// A <see cref="PipeReader"/> instance that the input data can be read from.
    /// </summary>
    PipeReader PipelineReader { get; }

    /// <summary>
    /// A task that completes when the input source has been completed or failed with an error.
    /// </summary>
    Task Completion { get; }
}
