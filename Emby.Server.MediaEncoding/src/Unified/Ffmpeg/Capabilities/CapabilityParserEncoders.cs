/*
 * Parses the encoder listing the same way as the decoder one. After two skipped lines and the "
 * ------" separator, each row's flag column decides whether it joins the audio, subtitle or video
 * encoders.
 */
using System;
using Emby.Media.Model.DiagnosticsModel;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.Capabilities;

internal sealed class CapabilityParserEncoders : CapabilityParserBase
{
    public CapabilityParserEncoders()
    {
        this.StartAtLine = 2;
    }

    protected override bool CheckFirstValidLine(string line)
    {
        return line.StartsWith(" ------", StringComparison.OrdinalIgnoreCase);
    }

    protected override bool ParseLine(FfmpegCapabilities ffCaps, string col1, string col2, string col3, string col4)
    {
        if (!string.IsNullOrWhiteSpace(col2))
        {
            var info = new FfmpegCapabilities.CapabilityInfo(col3, col4, col2);

            // Only a leading A, S or V stores the row; any other first character, such as the
            // separator's dash, leaves it unused.
            switch (col2[0])
            {
                case 'A':
                    ffCaps.AudioEncoders.AddCap(info);
                    break;
                case 'S':
                    ffCaps.SubtitleEncoders.AddCap(info);
                    break;
                case 'V':
                    ffCaps.VideoEncoders.AddCap(info);
                    break;
            }
        }

        return true;
    }
}
