/*
 * Caches subtitle fonts keyed first by font name, compared ignoring case, then by exact file size,
 * so one name can hold several fonts of different sizes. One lock guards every read and write of
 * the nested dictionaries.
 */
using System.Collections.Generic;

namespace Emby.Server.MediaEncoding.Subtitles.Fonts;

public sealed class SubtitleFontStore
{
    private readonly Dictionary<string, Dictionary<int, SubtitleFont>> fontDic;
    private readonly object lockObj = new();

    public SubtitleFontStore()
    {
        fontDic = new Dictionary<string, Dictionary<int, SubtitleFont>>(System.StringComparer.OrdinalIgnoreCase);
    }

    public bool HasFont(string fontName, int fileSize)
    {
        lock (lockObj)
        {
            return fontDic.ContainsKey(fontName) && fontDic[fontName].ContainsKey(fileSize);
        }
    }

    public bool TryGetFont(string fontName, int fileSize, out SubtitleFont subtitleFont)
    {
        lock (lockObj)
        {
            if (fontDic.TryGetValue(fontName, out var dic) && dic.TryGetValue(fileSize, out subtitleFont))
            {
                return true;
            }
        }

        // On a miss, the out value is set to null after the lock is released.
        subtitleFont = null;
        return false;
    }

    /// <summary>
    /// The first font added for a given name and size is kept. A later font with the same pair is
    /// rejected and false is returned.
    /// </summary>
    public bool AddFont(SubtitleFont subtitleFont)
    {
        lock (lockObj)
        {
            if (!fontDic.ContainsKey(subtitleFont.FontName))
            {
                fontDic.Add(subtitleFont.FontName, new Dictionary<int, SubtitleFont>());
            }

            var dic = fontDic[subtitleFont.FontName];

            if (dic.ContainsKey(subtitleFont.FileSize))
            {
                return false;
            }

            dic.Add(subtitleFont.FileSize, subtitleFont);
            return true;
        }
    }
}
