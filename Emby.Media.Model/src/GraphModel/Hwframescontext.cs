/*
 * Hardware frames context for a link: presence flag, frame size, hardware and software pixel
 * formats, and its device context.
 */
namespace Emby.Media.Model.GraphModel
{
    public class Hwframescontext
    {
        public bool HasHwFramesContext { get; set; }
        public int Height { get; set; }
        public Hwdevicecontext HwDeviceContext { get; set; }
        public string HwPixelFormat { get; set; }
        public string SwPixelFormat { get; set; }
        public int Width { get; set; }
    }
}
