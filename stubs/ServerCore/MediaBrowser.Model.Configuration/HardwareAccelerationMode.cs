// Stand-in for the server core: how far the transcoder uses hardware codecs.
using System.ComponentModel;

namespace MediaBrowser.Model.Configuration
{
    public enum HardwareAccelerationMode
    {
        [Description("No hardware acceleration")]
        None,

        [Description("Basic")]
        Basic,

        [Description("Advanced")]
        Advanced,
    }
}
