/*
 * Lists bitrate control modes. Unknown comes first, so it is the enum's zero and default value.
 */
using System.ComponentModel;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    public enum BitRateModes
    {
        [Description("Unknown bitrate mode")]
        Unknown,
        [Description("Constant Quality")]
        ConstantQuality,
        [Description("Variable Bitrate")]
        VariableBitRate,
        [Description("Constant Bitrate")]
        ConstantBitRate,
    }
}
