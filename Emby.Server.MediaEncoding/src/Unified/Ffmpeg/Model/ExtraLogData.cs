using System;
using Emby.Ffmpeg.Model.Serialization;
using Emby.Media.Model.GraphModel;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.Model;

/// <summary>
/// Object to hold the extra data for progress.
/// </summary>
public sealed class ExtraLogData
{
    /// <summary>
    /// Gets or sets the command information.
    /// </summary>
    public FfmpegCommandInfo? Command { get; set; }

    /// <summary>
    /// Gets or sets the filter graph.
    /// </summary>
    public GraphData? FilterGraphs { get; set; }

    /// <summary>
    /// Gets or sets the cpu history.
    /// </summary>
    public Tuple<double, double>[]? CpuHistory { get; set; }
}
