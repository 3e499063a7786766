/*
 * Groups subtitles into four kinds (unknown, bitmap, plain text and ASS text), each with a
 * human-readable alias.
 */
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

public enum SubtitleFormats
{
    [Aliases("Unknown subtitle format", "Unknown")]
    Unknown = 0,

    [Aliases("Graphical subtitles", "Graphical")]
    Bitmap = 1,

    [Aliases("Text subtitles (plain)")]
    Text = 2,

    [Aliases("Text subtitles (ass)")]
    Ass = 3,
}
