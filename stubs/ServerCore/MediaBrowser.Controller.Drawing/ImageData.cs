// Stand-in for the server core: the metadata read from an image file.
using System;
using MediaBrowser.Model.Drawing;

namespace MediaBrowser.Controller.Drawing
{
    public class ImageData
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public ImageOrientation? Orientation { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Software { get; set; }

        public string CameraMake { get; set; }

        public string CameraModel { get; set; }

        public DateTimeOffset? DateTime { get; set; }

        public string[] Keywords { get; set; } = Array.Empty<string>();

        public string[] Collections { get; set; } = Array.Empty<string>();
    }
}
