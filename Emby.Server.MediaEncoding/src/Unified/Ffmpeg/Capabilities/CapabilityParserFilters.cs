/*
 * Parses the filter listing. From the third line on, the first line not starting with two spaces
 * opens the table. Each row is then stored as an audio, subtitle or video filter, chosen from its
 * type field.
 */
using System;
using System.Globalization;
using Emby.Media.Model.DiagnosticsModel;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.Capabilities;

internal sealed class CapabilityParserFilters : CapabilityParserBase
{
    public CapabilityParserFilters()
    {
        this.StartAtLine = 2;
    }

    protected override bool CheckFirstValidLine(string line)
    {
        return !line.StartsWith("  ", StringComparison.Ordinal);
    }

    protected override bool ParseLine(FfmpegCapabilities ffCaps, string col1, string col2, string col3, string col4)
    {
        if (!string.IsNullOrWhiteSpace(col4))
        {
            // The fourth column holds the type field and the description. A row that doesn't give
            // both words, such as a bare "N->V", is skipped and parsing continues.
            var description = col4.Split([' '], 2, StringSplitOptions.RemoveEmptyEntries);
            if (description.Length != 2)
            {
                return true;
            }

            // The stored flag text joins the type field and the flag column with a space.
            var info = new FfmpegCapabilities.CapabilityInfo(
                col3,
                description[1],
                string.Format(CultureInfo.InvariantCulture, "{0} {1}", description[0], col2));

            var name = description[0];
            // A type starting with N takes the character after "->", so "N->V" is filed as video,
            // while "AA->N" is filed as audio by its first character.
            var base_type = name[0] == 'N'
                ? name[(name.IndexOf("->", StringComparison.Ordinal) + 2)]
                : name[0];

            switch (base_type)
            {
                case 'A':
                    ffCaps.AudioFilters.AddCap(info);
                    break;
                case 'S':
                    ffCaps.SubtitleFilters.AddCap(info);
                    break;
                case 'V':
                    ffCaps.VideoFilters.AddCap(info);
                    break;
            }
        }

        return true;
    }
}
