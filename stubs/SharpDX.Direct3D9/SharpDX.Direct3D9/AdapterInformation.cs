// Stand-in for SharpDX.Direct3D9 4.0.1: one display adapter with its current display mode.
namespace SharpDX.Direct3D9
{
    public class AdapterInformation
    {
        public int Adapter { get; set; }

        public DisplayMode CurrentDisplayMode { get; set; }

        public AdapterDetails Details { get; set; }
    }
}
