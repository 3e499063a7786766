/*
 * Adds the capability flags that decoders and encoders share to a feature. The key, description
 * and option definitions pass on to FeatureBase, which builds the option bag for this instance.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Features
{
    /// <summary>
    /// A decoder or encoder with its capabilities.
    /// </summary>
    [Serializable]
    public abstract class CodecBase : FeatureBase
    {
        protected CodecBase(string key, string description, GeneralCaps? generalCaps, ThreadingCaps? threadingCaps, OptionDefCollection optionDefinitions)
            : base(key, description, optionDefinitions)
        {
            // A null argument becomes None, so neither property is ever null and a test such as
            // (GeneralCaps & Hardware) needs no null check.
            GeneralCaps = generalCaps ?? Enums.GeneralCaps.None;
            ThreadingCaps = threadingCaps ?? Enums.ThreadingCaps.None;
        }

        public GeneralCaps GeneralCaps { get; }

        public ThreadingCaps ThreadingCaps { get; }
    }
}
