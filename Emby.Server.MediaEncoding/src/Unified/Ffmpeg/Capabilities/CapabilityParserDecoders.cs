/*
 * Parses the decoder listing. The first two lines are skipped, and the row starting with " ------"
 * opens the table. Each following row is filed as an audio, subtitle or video decoder by the first
 * character of its flag column.
 */
using System;
using Emby.Media.Model.DiagnosticsModel;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.Capabilities;

internal sealed class CapabilityParserDecoders : CapabilityParserBase
{
    public CapabilityParserDecoders()
    {
        this.StartAtLine = 2;
    }

    protected override bool CheckFirstValidLine(string line)
    {
        return line.StartsWith(" ------", StringComparison.Ordinal);
    }

    protected override bool ParseLine(FfmpegCapabilities ffCaps, string col1, string col2, string col3, string col4)
    {
        if (!string.IsNullOrWhiteSpace(col2))
        {
            var info = new FfmpegCapabilities.CapabilityInfo(col3, col4, col2);

            // Rows whose flags begin with any other character are dropped. This includes the "
            // ------" row, whose flag column is "------".
            switch (col2[0])
            {
                case 'A':
                    ffCaps.AudioDecoders.AddCap(info);
                    break;
                case 'S':
                    ffCaps.SubtitleDecoders.AddCap(info);
                    break;
                case 'V':
                    ffCaps.VideoDecoders.AddCap(info);
                    break;
            }
        }

        return true;
    }
}
