/*
 * Identifies the operating system and processor architecture of the DTV runtime, with Description
 * holding each label. Unknown, as member zero, is the default of an unset field.
 */
using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Devices.Enums
{
    /// <summary>
    /// Represents the DTV runtime type
    /// </summary>
    public enum DtvRuntimeType
    {
        [Description("Unknown")]Unknown,
        [Description("Win 32bit")]Win32,
        [Description("Win 64bit")]Win64,
        [Description("Linux x64")]LinuxX64,
        [Description("Linux ARMv7")]LinuxArmv7,
        [Description("Linux ARMv8")]LinuxArmv8,
        [Description("Android ARMv7")]AndroidArmv7,
        [Description("Android ARMv8")]AndroidArmv8,
        [Description("Linux MIPS32")]LinuxMips32
    }
}
