/*
 * Attaches one integer bits-per-pixel value to a field; EnumExtensions.GetBitsPerPixel reads it
 * back and yields null when the attribute is absent.
 */
using System;

namespace Emby.Server.MediaEncoding.Codecs.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class BitsPerPixelAttribute : Attribute
    {
        public BitsPerPixelAttribute(int bpp)
        {
            BitsPerPixel = bpp;
        }

        public int BitsPerPixel { get; }
    }
}
