/*
 * Marks a filter as a subtitle filter. It forwards every argument to FilterBase, which copies the
 * given pads for this instance and stores the threading, timeline and command flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Features.Filters
{
    /// <summary>
    /// A subtitle filter.
    /// </summary>
    [Serializable]
    public abstract class SubtitleFilterBase : FilterBase
    {
        protected SubtitleFilterBase(string key, string description, IEnumerable<InputPin> inputs, IEnumerable<OutputPin> outputs, bool sliceThreading, bool timeline, bool commands, OptionDefCollection optionDefinitions)
            : base(key, description, inputs, outputs, sliceThreading, timeline, commands, optionDefinitions)
        {
        }
    }
}
