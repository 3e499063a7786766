/*
 * HDR support choices: decide automatically, force on, or force off.
 */
namespace Emby.WinInteropPlayer.Options.Enums;

public enum WmpHdrSupport
{
    Automatic,
    Enabled,
    Disabled
}
