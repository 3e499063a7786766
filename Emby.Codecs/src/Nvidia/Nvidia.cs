/*
 * Holds mutable, process-wide defaults for NVIDIA decoders and encoders: all enabled, each with
 * base priority 30.
 */
namespace Emby.Codecs.Nvidia;
internal static class Nvidia
{
    public static bool NvidiaDecodersEnableByDefault { get; set; } = true;
    public static int NvidiaDecodersDefaultBasePriority { get; set; } = 30;
    public static bool NvidiaEncodersEnableByDefault { get; set; } = true;
    public static int NvidiaEncodersDefaultBasePriority { get; set; } = 30;
}
