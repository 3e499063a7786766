using System.Collections.Generic;

namespace Emby.Codecs.QuickSync.Mappings
{
    /// <summary>
    /// Class DeviceIds.
    /// </summary>
    static class DeviceIds
    {
        /// <summary>
        /// Gets the unsupported devices.
        /// </summary>
        /// <value>The unsupported devices.</value>
        public static IList<int> UnsupportedDevices => new List<int>()
        {
            //https://github.com/intel/media-driver/wiki/Intel-GFX-Device-IDs-and-Platform-Information
            //https://dgpu-docs.intel.com/devices/hardware-table.html
            0x42,
            0x46,
            0x4A,
            0x102,
            0x106,
            0x10A,
            0x10B,
            0x10E,
            0x112,
            0x116,
            0x122,
            0x126,
            0x152,
            0x156,
            0x15A,
            0x15E,
            0x162,
            0x166,
            0x16A,
            0x172,
            0x176,
            0x402,
            0x406,
            0x40A,
            0x412,
            0x416,
            0x41A,
            0x41E,
            0x8CF,
            0xA06,
            0xA16,
            0xA22,
            0xA26,
            0xA2A,
            0xA2E,
            0xBE0,
            0xBE1,
            0xBE2,
            0xBE3,
            0xBE4,
            0xBE5,
            0xBE6,
            0xBE7,
            0xBE8,
            0xBE9,
            0xBEA,
            0xBEB,
            0xBEC,
            0xBED,
            0xBEE,
            0xBEF,
            0xD16,
            0xD26,
            0xD36,
            0xF31,
            0x1132,
            0x1240,
        };
    }
}
