// Stand-in for the server core: the kinds of image an item has.
namespace MediaBrowser.Model.Entities
{
    public enum ImageType
    {
        Primary = 0,
        Art = 1,
        Backdrop = 2,
        Banner = 3,
        Logo = 4,
        Thumb = 5,
        Disc = 6
    }
}
