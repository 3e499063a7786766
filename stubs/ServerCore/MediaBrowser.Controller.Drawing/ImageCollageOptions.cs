// Stand-in for the server core: what a collage is made of and where it goes.
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Drawing
{
    public class ImageCollageOptions
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public string OutputPath { get; set; }

        public ItemImageInfo[] Images { get; set; }
    }
}
