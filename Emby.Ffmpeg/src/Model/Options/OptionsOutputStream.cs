using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Options
{
    /// <summary>
    /// The option bag of one output stream; its options are written with the stream's specifier
    /// (such as -b:v:0).
    /// </summary>
    [Serializable]
    public abstract class OptionsOutputStream : BaseOptions
    {
        protected OptionsOutputStream(OptionDefCollection definitions)
            : base(definitions)
        {
        }
    }
}
