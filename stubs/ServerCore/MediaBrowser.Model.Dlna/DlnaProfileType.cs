// Stand-in for the server core: the kind of media a profile or a probe is for.
namespace MediaBrowser.Model.Dlna
{
    public enum DlnaProfileType
    {
        Audio = 0,
        Video = 1,
        Photo = 2
    }
}
