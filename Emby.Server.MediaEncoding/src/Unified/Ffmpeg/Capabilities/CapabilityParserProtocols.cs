/*
 * Splits the protocol listing into input and output protocols. Every line is accepted. Unindented
 * lines set the section, kept in a field between ParseLine calls, and indented lines are entries
 * of that section.
 */
using Emby.Media.Model.DiagnosticsModel;
using MediaBrowser.Model.Extensions;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.Capabilities;

internal sealed class CapabilityParserProtocols : CapabilityParserBase
{
    private enum ParseSection
    {
        None,
        Input,
        Output,
    }

    private ParseSection currentParseSection = ParseSection.None;

    protected override bool CheckFirstValidLine(string line) => true;

    protected override bool ParseLine(FfmpegCapabilities ffCaps, string col1, string col2, string col3, string col4)
    {
        // A non-blank first column means the line isn't indented. A header naming neither Input
        // nor Output switches to None, so entries are ignored until the next matching header.
        if (!string.IsNullOrWhiteSpace(col1))
        {
            if (col1.ContainsIgnoreCase("Input"))
            {
                this.currentParseSection = ParseSection.Input;
            }
            else if (col1.ContainsIgnoreCase("Output"))
            {
                this.currentParseSection = ParseSection.Output;
            }
            else
            {
                this.currentParseSection = ParseSection.None;
            }

            return true;
        }

        // An entry indented by two spaces yields two empty columns before its name; for example, "
        // file" puts "file" in the third column.
        if (!string.IsNullOrWhiteSpace(col3))
        {
            var info = new FfmpegCapabilities.CapabilityInfo(col3, col3, null);

            switch (this.currentParseSection)
            {
                case ParseSection.Input:
                    ffCaps.InputProtocols.AddCap(info);
                    break;
                case ParseSection.Output:
                    ffCaps.OutputProtocols.AddCap(info);
                    break;
            }
        }

        return true;
    }
}
