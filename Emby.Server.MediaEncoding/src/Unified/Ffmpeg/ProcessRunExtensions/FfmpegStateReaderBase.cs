/*
 * Parses ffmpeg progress lines from error output into values for a subclass. ParseLogLine removes
 * an optional leading timestamp and sends lines that do not start with "elapsed" or "frame" to
 * ParseOtherLogLine. Other lines are split into key and value tokens and scanned for frame rate,
 * time, size, bitrate and throttle. Subclasses supply TotalMs and StartMs, which turn the reported
 * time into a percentage and an absolute position, and receive the results through UpdateProgress
 * once per progress line.
 */
using System;
using System.Globalization;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.DiagnosticsModel;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.Extensions;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions
{
    public abstract class FfmpegStateReaderBase : ProcessRunExtensionBase
    {
        #region Members
        
        // 4252.25 kbits/s speed=15.8x                                                                                  
        // frame=68858 fps=22377 q=31.0 size=N/A time=00:47:53.84 bitrate=N/A dup=5691 drop=0 speed=15.5x throttle=-1

        private static readonly char[] SplitChars = { ' ', '=' };

        /// <summary>
        /// Keys are matched with case-sensitive SequenceEqual against these tokens.
        /// </summary>
        private static readonly ReadOnlyMemory<char> FpsToken = "fps".AsMemory();

        private static readonly ReadOnlyMemory<char> TimeToken = "time".AsMemory();

        private static readonly ReadOnlyMemory<char> SizeToken = "size".AsMemory();

        private static readonly ReadOnlyMemory<char> ThrottleToken = "throttle".AsMemory();

        private static readonly ReadOnlyMemory<char> BitrateToken = "bitrate".AsMemory();

        private static readonly ReadOnlyMemory<char> ElapsedToken = "elapsed".AsMemory();

        private static readonly ReadOnlyMemory<char> FrameToken = "frame".AsMemory();

        /// <summary>
        /// Unit suffix that must follow a bitrate number for it to be read.
        /// </summary>
        private static readonly ReadOnlyMemory<char> KbitToken = "kbits/s".AsMemory();

        /// <summary>
        /// Unit suffix that must follow a size number; the match is case-sensitive.
        /// </summary>
        private static readonly ReadOnlyMemory<char> KbToken = "kB".AsMemory();

        /// <summary>
        /// Decides whether the reported time is moved forward by StartMs.
        /// </summary>
        private readonly FfmpegCapabilities ffmpegCapabilities;
        #endregion

        #region Constructors

        protected FfmpegStateReaderBase(FfmpegCapabilities ffmpegCapabilities)
        {
            this.ffmpegCapabilities = ffmpegCapabilities;
        }

        /// <summary>
        /// Total duration in milliseconds; null or a value of zero or less leaves the percentage
        /// null.
        /// </summary>
        protected abstract double? TotalMs { get; }

        /// <summary>
        /// Offset in milliseconds added when computing the percentage and, depending on
        /// capabilities, the position.
        /// </summary>
        protected abstract double StartMs { get; }

        #endregion

        #region Overrides

        public override void OnErrorDataReceived(ReadOnlySpan<char> data)
        {
            ParseLogLine(data);
        }

        /// <summary>
        /// Nothing to release here; the pooled range array is returned at the end of each parsed
        /// line.
        /// </summary>
        protected override void Dispose()
        {
        }

        /// <summary>
        /// Set once any line starting with "elapsed" or "frame" has been parsed, even when none of
        /// its values could be read.
        /// </summary>
        public bool FirstReportReceived { get; protected set; }

        /// <summary>
        /// Receives every line that is not a progress line, after any leading timestamp has been
        /// removed; the default ignores it.
        /// </summary>
        protected virtual void ParseOtherLogLine(ReadOnlySpan<char> mem)
        {

        }

        /// <summary>
        /// A missing frame rate arrives as 0 and a missing size as 0 bytes; the other values stay
        /// null when absent.
        /// </summary>
        protected abstract void UpdateProgress(
            TimeSpan? transcodingPosition,
            float frameRate,
            double? percent,
            long bytesTranscoded,
            int? bitRate,
            int? throttle);

        /// <summary>
        /// Each value keeps the first occurrence found on the line; later repeats of the same key
        /// are ignored.
        /// </summary>
        private void ParseLogLine(ReadOnlySpan<char> memSpan)
        {
            float? framerate = null;
            double? percent = null;
            TimeSpan? transcodingPosition = null;
            long? bytesTranscoded = null;
            int? bitRate = null;
            int? throttle = null;

            // eg "HH:MM:SS.xxx time" from "00:06:28.560 frame=9728"
            if (memSpan.Length > 13 && memSpan[2] == ':' && memSpan[5] == ':' && memSpan[8] == '.')
            {
                // For "00:06:28.560 frame=9728", positions 2 and 5 hold ':' and position 8 holds
                // '.', so slicing 13 characters leaves "frame=9728".
                memSpan = memSpan.Slice(13);
            }

            // The prefix check is case-sensitive, so "Frame=" goes to ParseOtherLogLine.
            if (!memSpan.StartsWith(ElapsedToken.Span) && !memSpan.StartsWith(FrameToken.Span))
            {
                ParseOtherLogLine(memSpan);
                return;
            }

            // A line of n characters splits into at most n tokens, so renting n ranges is enough;
            // the pool may hand back a larger array.
            var ranges = System.Buffers.ArrayPool<Range>.Shared.Rent(memSpan.Length);

            try
            {
                var span = ranges.AsSpan();

                // Splitting on both space and '=', with empty entries dropped, turns "frame=
                // 68858 fps=22377" into frame, 68858, fps, 22377, whatever the padding.
                int count = memSpan.SplitAny(span, SplitChars, StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);

                // Stops one token early so every key has a following value. A read value is
                // skipped with ++i; when parsing fails, i is not advanced, so the value token is
                // examined as a key next.
                for (int i = 0; i < count - 1; i++)
                {
                    var currentRange = span[i];
                    var current = memSpan.Slice(currentRange.Start.Value, currentRange.End.Value - currentRange.Start.Value);

                    var nextRange = span[i + 1];
                    var nextSpan = memSpan.Slice(nextRange.Start.Value, nextRange.End.Value - nextRange.Start.Value);

                    if (!framerate.HasValue && current.SequenceEqual(FpsToken.Span))
                    {
                        if (float.TryParse(nextSpan.ToString(),
                                NumberStyles.Any,
                                CultureInfo.InvariantCulture,
                                out var val))
                        {
                            framerate = val;
                            ++i;
                        }
                    }

                    else if (!transcodingPosition.HasValue && current.SequenceEqual(TimeToken.Span))
                    {
                        // "00:47:53.84" parses as 47 minutes 53.84 seconds.
                        if (TimeSpan.TryParse(nextSpan.ToString(),
                                CultureInfo.InvariantCulture,
                                out var val))
                        {
                            if (TotalMs.HasValue && TotalMs.Value > 0)
                            {
                                // For StartMs 60000, time 00:01:00 and TotalMs 240000, the ratio
                                // is (60000 + 60000) / 240000 = 0.5, giving 50 percent.
                                var ratio = (StartMs + val.TotalMilliseconds) / TotalMs.Value;

                                percent = 100 * ratio;
                            }

                            transcodingPosition = val;

                            // The percentage above always includes StartMs; the reported position
                            // includes it only when the capability says ffmpeg's time starts at
                            // zero.
                            if (ffmpegCapabilities.PositionTimeStartsFromZero)
                            {
                                transcodingPosition = transcodingPosition.Value.Add(
                                    TimeSpan.FromMilliseconds(StartMs));
                            }                        

                            ++i;
                        }
                    }

                    else if (!bytesTranscoded.HasValue && current.SequenceEqual(SizeToken.Span))
                    {
                        // For "size=1024kB" the number 1024 becomes 1048576 bytes. "size=N/A" has
                        // no "kB", so the value token is not skipped and the size becomes 0.
                        var kbIndex = nextSpan.IndexOf(KbToken.Span);
                        if (kbIndex > 0)
                        {
                            var numberSpan = nextSpan.Slice(0, kbIndex);

                            if (long.TryParse(numberSpan.ToString(),
                                    NumberStyles.Any,
                                    CultureInfo.InvariantCulture,
                                    out var val))
                            {
                                bytesTranscoded = val * 1024;
                            }

                            // The value token is skipped whenever a unit was found, even if the
                            // number failed to parse.
                            ++i;
                        }

                        if (!bytesTranscoded.HasValue)
                        {
                            bytesTranscoded = 0;
                        }
                    }

                    else if (!bitRate.HasValue &&
                             current.SequenceEqual(BitrateToken.Span))
                    {
                        // For "bitrate=4252.25kbits/s", 4252.25 × 1024 = 4354304 is rounded up.
                        // "bitrate=N/A" leaves the bitrate null.
                        var kbitIndex = nextSpan.IndexOf(KbitToken.Span);

                        if (kbitIndex > 0)
                        {
                            var numberSpan = nextSpan.Slice(0, kbitIndex);
                            
                            if (float.TryParse(numberSpan.ToString(),
                                    NumberStyles.Any,
                                    CultureInfo.InvariantCulture,
                                    out var val))
                            {
                                bitRate = (int)Math.Ceiling(val * 1024);
                            }

                            ++i;
                        }
                    }
                    else if (!throttle.HasValue &&
                             current.SequenceEqual(ThrottleToken.Span))
                    {
                        // NumberStyles.Any accepts the sign, so "throttle=-1" gives -1.
                        if (int.TryParse(nextSpan.ToString(),
                                NumberStyles.Any,
                                CultureInfo.InvariantCulture,
                                out var val))
                        {
                            throttle = val;
                            ++i;
                        }
                    }
                }

                FirstReportReceived = true;
                // Called for every progress line, even when no key matched.
                UpdateProgress(transcodingPosition, framerate ?? 0, percent, bytesTranscoded ?? 0, bitRate, throttle);
            }
            finally
            {
                // The rented ranges go back to the shared pool even when parsing or UpdateProgress
                // throws.
                System.Buffers.ArrayPool<Range>.Shared.Return(ranges);
            }
        }

        #endregion
    }
}
