/*
 * Names the broad HDR video kinds with Description labels, and its Hdr10 and HyperLogGamma values
 * match those in ExtendedVideoSubtypes.
 */
using System.ComponentModel;

namespace Emby.Media.Model.Enums
{
    public enum ExtendedVideoTypes
    {
        None = 0,

        [Description("HDR 10")]
        Hdr10 = 100,

        [Description("HDR 10+")]
        Hdr10Plus = 110,

        [Description("HLG")]
        HyperLogGamma = 120,

        [Description("Dolby Vision")]
        DolbyVision = 130
    }
}
