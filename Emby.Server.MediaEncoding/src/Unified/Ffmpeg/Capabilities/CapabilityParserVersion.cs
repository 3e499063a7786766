/*
 * Reads ffmpeg -version output. The override stores the whole text and the chromaprint flag before
 * the line scan starts. The scan then reads only the first line containing both "ffmpeg" and
 * "version", whose third column becomes the version. A "-emby_" tag followed by a build stamp in
 * that column turns on feature flags.
 */
using System;
using System.Globalization;
using Emby.Media.Model.DiagnosticsModel;
using MediaBrowser.Model.Extensions;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.Capabilities;

internal sealed class CapabilityParserVersion : CapabilityParserBase
{
    /// <summary>
    /// Pattern for the year, month and day stamp that follows "-emby_". Its length of ten
    /// characters is also used to cut the stamp out of the version.
    /// </summary>
    private const string CustomDateTimeTag = "yyyy_MM_dd";

    public override void ParseCapabilities(FfmpegCapabilities ffCaps, string ffOutput)
    {
        // Have to parse the configuration before CheckFirstValidLine.
        ffCaps.FullVersionInfo = ffOutput;
        ffCaps.SupportsChromaprint = ffOutput.IndexOf("--enable-chromaprint", StringComparison.OrdinalIgnoreCase) != -1;
        base.ParseCapabilities(ffCaps, ffOutput);
    }

    protected override bool CheckFirstValidLine(string line)
    {
        return line.ContainsIgnoreCase("ffmpeg") && line.ContainsIgnoreCase("version");
    }

    protected override bool ParseLine(FfmpegCapabilities ffCaps, string col1, string col2, string col3, string col4)
    {
        ffCaps.Version = col3;

        const string EmbyCustomTag = "-emby_";
        var idx = col3.IndexOf(EmbyCustomTag, StringComparison.OrdinalIgnoreCase);
        // The full stamp must fit after the tag. For example, with "-emby_" at index 5, the
        // version needs at least 5 + 6 + 10 = 21 characters.
        if (idx >= 0 && col3.Length >= idx + EmbyCustomTag.Length + CustomDateTimeTag.Length)
        {
            ffCaps.IsEmbyCustom = true;
            var tagOffset = idx + EmbyCustomTag.Length;
            var customDate = col3.Substring(tagOffset, CustomDateTimeTag.Length);
            // A stamp that doesn't parse leaves IsEmbyCustom set but no feature flags. Otherwise,
            // each threshold the stamp reaches switches its flag on, and none is switched off
            // here.
            if (DateTime.TryParseExact(customDate, CustomDateTimeTag, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dtime))
            {
                if (dtime >= new DateTime(2019, 2, 16))
                {
                    ffCaps.SupportsSkipInterval = true;
                }

                if (dtime >= new DateTime(2019, 2, 23))
                {
                    ffCaps.SupportsTempSegmentWriting = true;
                }

                if (dtime >= new DateTime(2019, 3, 26))
                {
                    ffCaps.SupportsSkipList = true;
                }

                if (dtime >= new DateTime(2019, 9, 3))
                {
                    ffCaps.SupportsWebVttReferenceStream = true;
                }

                if (dtime >= new DateTime(2019, 9, 6))
                {
                    ffCaps.SupportsLogTimeStamps = true;
                }

                if (dtime >= new DateTime(2019, 12, 26))
                {
                    ffCaps.SupportsFilterGraphReport = true;
                }

                if (dtime >= new DateTime(2020, 1, 31))
                {
                    ffCaps.SupportsSegmentMinFrame = true;
                }

                if (dtime >= new DateTime(2021, 10, 1))
                {
                    ffCaps.PositionTimeStartsFromZero = true;
                }
            }
        }

        // Returning false ends the scan after this first version line.
        return false;
    }
}
