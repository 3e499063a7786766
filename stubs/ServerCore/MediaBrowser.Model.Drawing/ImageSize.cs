// Stand-in for the server core: an image's width and height.
namespace MediaBrowser.Model.Drawing
{
    public struct ImageSize
    {
        public ImageSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
