/*
 * Pairs a color format with a byte order. ToString adds "be" or "le" after the color format name,
 * and nothing for any other Endian value.
 */
using System.ComponentModel;
using Emby.Media.Model.Enums;

namespace Emby.Media.Model.Types
{
    public class PixelFormat
    {
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PixelFormat(ColorFormats colorFormat, Endian endian)
        {
            ColorFormat = colorFormat;
            Endian = endian;
        }

        public ColorFormats ColorFormat { get; }
        public Endian Endian { get; }

        public override string ToString()
        {
            var endian = string.Empty;
            if (Endian == Endian.BigEndian)
                endian = "be";
            else if (Endian == Endian.LittleEndian) endian = "le";
            // The enum converts to its member name through string concatenation.
            return ColorFormat + endian;
        }
    }
}
