/*
 * Interprets ffmpeg log output for one transcoding job, building on FfmpegStateReaderBase. TotalMs
 * and StartMs give the base class the job's runtime and start offset. The base calls
 * UpdateProgress with parsed progress, which is forwarded to the job along with statistics from
 * the monitor. ParseOtherLogLine turns SegmentComplete lines into segment reports. On exit a final
 * progress report is sent, and Dispose drops the job, monitor and throttle references.
 */
using System;
using System.Buffers;
using System.Globalization;
using Emby.Media.Model.DiagnosticsModel;
using Emby.ProcessRun.Extensions;
using Emby.Server.MediaEncoding.Encoder;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions;

/// <summary>
/// Transcoding parser for Ffmpeg.
/// </summary>
public sealed class TranscodingStateReader : FfmpegStateReaderBase
{
    private EncodingJobInfo? state;
    private IProcessThrottle? throttleHandler;
    private IProcessStatistics? monitor;

    /// <summary>
    /// Splitting on both characters makes each key and value of a "key=value" pair a separate
    /// token.
    /// </summary>
    private readonly char[] SplitChars = [' ', '='];
    private readonly ReadOnlyMemory<char> segmentCompleteStartToken = "SegmentComplete=".AsMemory();
    private readonly ReadOnlyMemory<char> segmentCompleteToken = "SegmentComplete".AsMemory();
    private readonly ReadOnlyMemory<char> indexToken = "Index".AsMemory();
    private readonly ReadOnlyMemory<char> startToken = "Start".AsMemory();
    private readonly ReadOnlyMemory<char> endToken = "End".AsMemory();
    private readonly ReadOnlyMemory<char> durationToken = "Duration".AsMemory();
    private readonly ReadOnlyMemory<char> filenameToken = "filename".AsMemory();
    private readonly ReadOnlyMemory<char> videoToken = "video".AsMemory();

    /// <summary>
    /// Initializes a new transcoding instance of the <see cref="TranscodingStateReader"/> class.
    /// </summary>
    /// <param name="state">Job info states.</param>
    /// <param name="ffmpegCapabilities">Ffmpeg capabilities.</param>
    /// <param name="monitor">Monitoring progress.</param>
    /// <param name="throttleHandler">Process throttle object.</param>
    public TranscodingStateReader(EncodingJobInfo state, FfmpegCapabilities ffmpegCapabilities, IProcessStatistics monitor, IProcessThrottle throttleHandler)
        : base(ffmpegCapabilities)
    {
        this.state = state;
        this.throttleHandler = throttleHandler;
        this.monitor = monitor;
    }

    /// <inheritdoc/>
    public override void OnProcessExit(int exitCode)
    {
        // Reports frame rate 0, percent 100 and zero bytes. The base exit handling runs only when
        // no job is attached.
        state?.ReportTranscodingProgress(null, null, 0, 100, 0, null, null, null);
        if (state is null)
        {
            base.OnProcessExit(exitCode);
        }
    }

    /// <inheritdoc/>
    protected override void Dispose()
    {
        base.Dispose();
        this.state = null;
        this.monitor = null;
        this.throttleHandler = null;
    }

    /// <inheritdoc/>
    protected override double? TotalMs => this.state!.RunTimeTicks is null ? null : TimeSpan.FromTicks(this.state.RunTimeTicks.Value).TotalMilliseconds;

    /// <inheritdoc/>
    protected override double StartMs => this.state!.BaseRequest.StartTimeTicks is null ? 0 : TimeSpan.FromTicks(this.state.BaseRequest.StartTimeTicks.Value).TotalMilliseconds;

    /// <inheritdoc/>
    protected override void ParseOtherLogLine(ReadOnlySpan<char> memSpan)
    {
        double? segStart = null;
        double? segEnd = null;
        double? duration = null;
        int? index = null;
        string? name = null;
        string? path = null;
        // Only lines starting with "SegmentComplete=" are segment reports; all other lines are
        // left alone here.
        if (!memSpan.StartsWith(this.segmentCompleteStartToken.Span))
        {
            return;
        }

        // Rented to hold one range per token. The pool may return a larger array, so only the
        // first arrayLen ranges are used.
        var range = ArrayPool<Range>.Shared.Rent(memSpan.Length);
        try
        {
            var parts = range.AsSpan();
            var arrayLen = memSpan.SplitAny(parts, this.SplitChars, StringSplitOptions.TrimEntries);

            // Tokens are read as key/value pairs. For example, "SegmentComplete=s1 Index=3 Start=0
            // End=6 Duration=6 filename=s1.ts" yields name s1, index 3, start 0, end 6, duration 6
            // and path s1.ts. Stopping one short of the end keeps every key paired with a value.
            for (var i = 0; i < arrayLen - 1; i++)
            {
                var keySlice = parts[i];
                var key = memSpan[keySlice];

                var valueSlice = parts[i + 1];
                var value = memSpan[valueSlice];

                // Each field keeps its first occurrence. A matched key moves i past its value so
                // the value isn't read as a key.
                if (name is null && key.SequenceEqual(this.segmentCompleteToken.Span))
                {
                    name = value.ToString();
                    i++;
                }
                else if (index is null && key.SequenceEqual(this.indexToken.Span))
                {
                    // When a number fails to parse, i isn't advanced, so the value token is tried
                    // as the next key.
                    if (int.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var intConvert))
                    {
                        index = intConvert;
                        i++;
                    }
                }
                else if (segStart is null && key.SequenceEqual(this.startToken.Span))
                {
                    if (double.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var doubleConvert))
                    {
                        segStart = doubleConvert;
                        i++;
                    }
                }
                else if (segEnd is null && key.SequenceEqual(this.endToken.Span))
                {
                    if (double.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var doubleConvert))
                    {
                        segEnd = doubleConvert;
                        i++;
                    }
                }
                else if (duration is null && key.SequenceEqual(this.durationToken.Span))
                {
                    if (double.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var doubleConvert))
                    {
                        duration = doubleConvert;
                        i++;
                    }
                }
                else if (path is null && key.SequenceEqual(this.filenameToken.Span))
                {
                    path = value.ToString();
                    i++;
                }
            }

            // Start and End are optional, but a report needs the name, index, duration and path.
            if (name is null || index is null || duration is null || path is null)
            {
                return;
            }

            FirstReportReceived = true;
            this.state!.ReportSegmentComplete(name, index.Value, segStart, segEnd, (double)duration, path!);
        }
        finally
        {
            // The rented array goes back to the pool even if parsing throws.
            ArrayPool<Range>.Shared.Return(range);
        }
    }

    /// <inheritdoc/>
    protected override void UpdateProgress(TimeSpan? transcodingPosition, float frameRate, double? percent, long bytesTranscoded, int? bitRate, int? throttle)
    {
        // An update with neither a positive frame rate nor a percentage isn't forwarded.
        if (frameRate > 0 || percent is not null)
        {
            // The request's start position, or zero when it has none, is passed first.
            var startMs = TimeSpan.FromTicks(state!.BaseRequest.StartTimeTicks.GetValueOrDefault());
            state.ReportTranscodingProgress(startMs, transcodingPosition, frameRate, percent, bytesTranscoded, bitRate, this.monitor!.GetStatistics(), throttle);
        }
    }
}
