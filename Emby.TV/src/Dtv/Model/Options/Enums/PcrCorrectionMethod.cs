using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Options.Enums
{
    /// <summary>
    /// Specifies the Current PCR correction mode
    /// </summary>
    public enum PcrCorrectionMethod
    {
        /// <summary>
        /// None is explicitly 0, so a default value means no PCR correction.
        /// </summary>
        [Description("No PCR Correction")]None = 0x0,
        [Description("Relative Correction")]Relative = 0x1,
        [Description("Bitrate Based")]BitrateBased = 0x2
    }
}
