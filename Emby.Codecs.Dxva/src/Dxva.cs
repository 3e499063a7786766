/*
 * Settable process-wide defaults: Dxva decoders enabled, base priority 10.
 */
namespace Emby.Codecs.Dxva
{
    internal static class Dxva
    {
        public static bool DxvaDecodersEnableByDefault { get; set; } = true;

        public static int DxvaDecodersDefaultBasePriority { get; set; } = 10;
    }
}
