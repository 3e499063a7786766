/*
 * Byte-order choices with be and le as short aliases. Unspecified is the zero default.
 */
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum Endian
    {
        Unspecified = 0,

        [Aliases("be")]
        BigEndian = 1,

        [Aliases("le")]
        LittleEndian = 2
    }
}
