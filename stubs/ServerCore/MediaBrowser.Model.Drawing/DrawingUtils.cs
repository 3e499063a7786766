// Stand-in for the server core: the size an image is scaled to.
namespace MediaBrowser.Model.Drawing
{
    public static class DrawingUtils
    {
        /// <summary>
        /// Keeps the aspect ratio. A given width or height sets that side (both set give that box);
        /// a maximum only ever shrinks. A value of 0 or less is not given.
        /// </summary>
        public static ImageSize Resize(ImageSize size, int width, int height, int maxWidth, int maxHeight)
        {
            var newWidth = size.Width;
            var newHeight = size.Height;

            if (width > 0 && height > 0)
            {
                newWidth = width;
                newHeight = height;
            }
            else if (height > 0)
            {
                newWidth = newWidth * height / newHeight;
                newHeight = height;
            }
            else if (width > 0)
            {
                newHeight = newHeight * width / newWidth;
                newWidth = width;
            }

            if (maxHeight > 0 && maxHeight < newHeight)
            {
                newWidth = newWidth * maxHeight / newHeight;
                newHeight = maxHeight;
            }

            if (maxWidth > 0 && maxWidth < newWidth)
            {
                newHeight = newHeight * maxWidth / newWidth;
                newWidth = maxWidth;
            }

            return new ImageSize(newWidth, newHeight);
        }
    }
}
