/*
 * Lists bitrate modes, each with a readable description and Unknown as the default value.
 */
using System.ComponentModel;

namespace Emby.Media.Model.Enums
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
        ConstantBitRate
    }
}
