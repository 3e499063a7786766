// Stand-in for the server core: an image of a library item.
using MediaBrowser.Model.Drawing;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Entities
{
    public class ItemImageInfo
    {
        public string Path { get; set; }

        public ImageType Type { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public ImageOrientation? Orientation { get; set; }
    }
}
