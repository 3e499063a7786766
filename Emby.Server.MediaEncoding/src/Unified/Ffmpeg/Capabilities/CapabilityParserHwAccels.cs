/*
 * Collects hardware acceleration names. The first line with at most one space, an empty line
 * included, starts the list, and each later line with a non-blank first column is stored under
 * that name.
 */
using Emby.Media.Model.DiagnosticsModel;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.Capabilities;

internal sealed class CapabilityParserHwAccels : CapabilityParserBase
{
    protected override bool CheckFirstValidLine(string line) => line.Split(' ').Length < 3;

    protected override bool ParseLine(FfmpegCapabilities ffCaps, string col1, string col2, string col3, string col4)
    {
        if (!string.IsNullOrWhiteSpace(col1))
        {
            var info = new FfmpegCapabilities.CapabilityInfo(col1, col1, null);
            ffCaps.HardwareAccelerations.AddCap(info);
        }

        return true;
    }
}
