// Stand-in for the server core: the 3D layout of a video.
namespace MediaBrowser.Model.Entities
{
    public enum Video3DFormat
    {
        HalfSideBySide,
        FullSideBySide,
        FullTopAndBottom,
        HalfTopAndBottom,
        MVC
    }
}
