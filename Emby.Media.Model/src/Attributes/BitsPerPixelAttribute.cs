/*
 * Attribute that stores one bits-per-pixel value on a field; the constructor keeps any int
 * unchecked.
 */
using System;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(
        AttributeTargets.Field,
        AllowMultiple = false)]
    public class BitsPerPixelAttribute : Attribute
    {
        public BitsPerPixelAttribute(int bpp)
        {
            BitsPerPixel = bpp;
        }

        public int BitsPerPixel { get; }
    }
}
