/*
 * Driver version strings per GPU vendor, plus CUDA and AMD graphics versions; each stays null
 * unless set.
 */
namespace Emby.Media.Model.DiagnosticsModel
{
    public sealed class GpuDriverVersions
    {
        public string IntelDriver { get; set; }
        public string NvidiaDriver { get; set; }
        public string NvidiaCuda { get; set; }
        public string AmdDriver { get; set; }
        public string AmdGraphics { get; set; }
    }
}
