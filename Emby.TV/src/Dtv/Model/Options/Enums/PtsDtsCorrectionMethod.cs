/*
 * Chooses how PTS and DTS timestamps are corrected: not at all (0), relatively (1), or from the
 * PCR (2).
 */
using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Options.Enums
{
    public enum PtsDtsCorrectionMethod
    {
        [Description("No PCR Correction")]None = 0x0,
        [Description("Relative Correction")]Relative = 0x1,
        [Description("PCR Based")]PcrBased = 0x2
    }
}
