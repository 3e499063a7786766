using System;
using Emby.Media.Model.DiagnosticsModel;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions;

/// <summary>
/// Reads the progress of an ffmpeg run that has no encoding job (image extraction, conversions):
/// the position and percentage of its last report.
/// </summary>
public sealed class ProgressStateReader : FfmpegStateReaderBase
{
    private readonly double startMs;
    private readonly double? totalMs;

    /// <param name="startMs">Where the input is read from.</param>
    /// <param name="totalMs">The input's duration; null when unknown, and then no percentage is derived.</param>
    public ProgressStateReader(double startMs, double? totalMs, FfmpegCapabilities ffmpegCapabilities)
        : base(ffmpegCapabilities)
    {
        this.startMs = startMs;
        this.totalMs = totalMs;
    }

    public TimeSpan? Position { get; private set; }

    public double? Percent { get; private set; }

    protected override double? TotalMs => totalMs;

    protected override double StartMs => startMs;

    protected override void UpdateProgress(TimeSpan? transcodingPosition, float frameRate, double? percent, long bytesTranscoded, int? bitRate, int? throttle)
    {
        Position = transcodingPosition ?? Position;
        Percent = percent ?? Percent;
    }
}
