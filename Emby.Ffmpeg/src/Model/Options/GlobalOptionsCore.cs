using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Options
{
    /// <summary>
    /// The option bag of the global options, written before the first input.
    /// </summary>
    [Serializable]
    public abstract class GlobalOptionsCore : BaseOptions
    {
        protected GlobalOptionsCore(OptionDefCollection definitions)
            : base(definitions)
        {
        }
    }
}
