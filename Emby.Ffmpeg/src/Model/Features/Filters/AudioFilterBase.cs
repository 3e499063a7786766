/*
 * Marks a filter as audio and offers AllSampleFormats: every SampleFormats member except the one
 * whose value is 0. It is built once, when the type is first used, so a pad that accepts any
 * format can pass it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Model.Features.Filters
{
    /// <summary>
    /// A audio filter.
    /// </summary>
    [Serializable]
    public abstract class AudioFilterBase : FilterBase
    {
        /// <summary>
        /// Adds nothing to FilterBase, which copies the pads for this instance.
        /// </summary>
        protected AudioFilterBase(string key, string description, IEnumerable<InputPin> inputs, IEnumerable<OutputPin> outputs, bool sliceThreading, bool timeline, bool commands, OptionDefCollection optionDefinitions)
            : base(key, description, inputs, outputs, sliceThreading, timeline, commands, optionDefinitions)
        {
        }

        /// <summary>
        /// Every sample format, for pads that accept any format.
        /// </summary>
        public static SampleFormats[] AllSampleFormats { get; } = (((SampleFormats[])Enum.GetValues(typeof(SampleFormats))).Where(e => (int)e != 0)).ToArray();
    }
}
