namespace Emby.Server.MediaEncoding.Subtitles.Fonts;

/// <summary>
/// A font file extracted from a media file's attachments, kept in the subtitle fonts folder; a
/// font is known by its name and file size.
/// </summary>
public sealed class SubtitleFont
{
    public SubtitleFont(string fontName, string fullPath, int fileSize)
    {
        FontName = fontName;
        FullPath = fullPath;
        FileSize = fileSize;
    }

    public string FontName { get; }

    public string FullPath { get; }

    public int FileSize { get; }
}
