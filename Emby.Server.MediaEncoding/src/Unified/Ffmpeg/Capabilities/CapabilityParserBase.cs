/*
 * Shared scanner for ffmpeg text listings, which each subclass adapts to one listing.
 * ParseCapabilities skips the first StartAtLine lines and then waits for a line that
 * CheckFirstValidLine accepts. From then on it splits that line and every later one into at most
 * MaxColumns space-separated columns and passes them to ParseLine. ParseLine writes into the
 * caller's FfmpegCapabilities and ends the scan by returning false.
 */
using System;
using System.IO;
using Emby.Media.Model.DiagnosticsModel;
using MediaBrowser.Model.Extensions;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.Capabilities;

internal abstract class CapabilityParserBase
{
    protected int StartAtLine { get; set; }

    protected int MaxColumns { get; set; } = 4;

    protected abstract bool CheckFirstValidLine(string line);

    protected abstract bool ParseLine(FfmpegCapabilities ffCaps, string col1, string col2, string col3, string col4);

    public virtual void ParseCapabilities(FfmpegCapabilities ffCaps, string ffOutput)
    {
        var potentialEnd = false;

        var lineNumber = 0;
        using var reader = new StringReader(ffOutput);
        var line = reader.ReadLine();
        while (line is not null)
        {
            if (lineNumber >= this.StartAtLine)
            {
                if (!potentialEnd)
                {
                    if (!this.CheckFirstValidLine(line))
                    {
                        line = reader.ReadLine();
                        lineNumber++;
                        continue;
                    }

                    // Once this is set, later lines skip CheckFirstValidLine, and the accepted
                    // line is itself parsed.
                    potentialEnd = true;
                }

                // The separator is a single space and empty entries are kept, so runs of spaces
                // give empty columns and the last column keeps the remainder. For example, "
                // V..... h264  text" gives "", "V.....", "h264" and " text", which is trimmed to
                // "text".
                var secs = line.Split([' '], this.MaxColumns, StringSplitOptions.None);
                // A short line fills its missing columns with empty strings, so ParseLine never
                // gets null.
                var col1 = secs.Length > 0 ? secs[0].Trim() : string.Empty;
                var col2 = secs.Length > 1 ? secs[1].Trim() : string.Empty;
                var col3 = secs.Length > 2 ? secs[2].Trim() : string.Empty;
                var col4 = secs.Length > 3 ? secs[3].Trim() : string.Empty;

                if (!this.ParseLine(ffCaps, col1, col2, col3, col4))
                {
                    return;
                }
            }

            line = reader.ReadLine();
            lineNumber++;
        }
    }
}
