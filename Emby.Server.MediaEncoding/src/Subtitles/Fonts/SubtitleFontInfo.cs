namespace Emby.Server.MediaEncoding.Subtitles.Fonts;

/// <summary>
/// Where the font of a media file's attachment lies.
/// </summary>
public sealed class SubtitleFontInfo
{
    public string Path { get; set; }

    public int FileSize { get; set; }
}
