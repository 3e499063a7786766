/*
 * Settable process-wide defaults: Dx11va decoders enabled, base priority 20.
 */
namespace Emby.Codecs.Dxva;

internal static class Dx11va
{
    public static bool Dx11vaDecodersEnableByDefault { get; set; } = true;

    public static int Dx11vaDecodersDefaultBasePriority { get; set; } = 20;
}
