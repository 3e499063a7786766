using System;

namespace Emby.Ffmpeg.Model.Enums
{
    /// <summary>
    /// The threading a codec supports: frame threads, slice threads, both or none.
    /// </summary>
    [Flags]
    public enum ThreadingCaps
    {
        None = 0,
        Frame = 1,
        Slice = 2,
    }
}
