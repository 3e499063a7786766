// Stand-in for the server core: image orientation, numbered as EXIF numbers it.
namespace MediaBrowser.Model.Drawing
{
    public enum ImageOrientation
    {
        TopLeft = 1,
        TopRight = 2,
        BottomRight = 3,
        BottomLeft = 4,
        LeftTop = 5,
        RightTop = 6,
        RightBottom = 7,
        LeftBottom = 8
    }
}
