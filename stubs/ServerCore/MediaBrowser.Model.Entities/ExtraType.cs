// Stand-in for the server core: the kind of an extra that belongs to another item.
namespace MediaBrowser.Model.Entities
{
    public enum ExtraType
    {
        Clip,
        Trailer,
        BehindTheScenes,
        DeletedScene,
        Interview,
        Scene,
        Sample,
        ThemeSong,
        ThemeVideo
    }
}
