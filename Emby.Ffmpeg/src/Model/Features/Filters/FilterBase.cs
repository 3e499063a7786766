using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Features.Filters
{
    /// <summary>
    /// An ffmpeg filter: its pads and what it supports. Each instance copies the shared pad
    /// definitions, so Inputs[1] of one overlay is not the Inputs[1] of another.
    /// </summary>
    [Serializable]
    public abstract class FilterBase : FeatureBase
    {
        protected FilterBase(string key, string description, IEnumerable<InputPin> inputs, IEnumerable<OutputPin> outputs, bool sliceThreading, bool timeline, bool commands, OptionDefCollection optionDefinitions)
            : base(key, description, optionDefinitions)
        {
            Inputs = (inputs ?? Enumerable.Empty<InputPin>()).Where(e => e != null).Select(e => (InputPin)e.CopyFor(this)).ToList().AsReadOnly();
            Outputs = (outputs ?? Enumerable.Empty<OutputPin>()).Where(e => e != null).Select(e => (OutputPin)e.CopyFor(this)).ToList().AsReadOnly();
            SupportsSliceThreading = sliceThreading;
            SupportsTimeline = timeline;
            SupportsCommands = commands;
        }

        public IList<InputPin> Inputs { get; }

        public IList<OutputPin> Outputs { get; }

        public bool SupportsSliceThreading { get; }

        public bool SupportsTimeline { get; }

        public bool SupportsCommands { get; }
    }
}
