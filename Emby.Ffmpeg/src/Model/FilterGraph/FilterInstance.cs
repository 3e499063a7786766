using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Interfaces;

namespace Emby.Ffmpeg.Model.FilterGraph
{
    /// <summary>
    /// A filter placed in a command's filter graph.
    /// </summary>
    public class FilterInstance
    {
        public FilterInstance(FilterBase filter, int index)
        {
            FilterBase = filter;
            Index = index;
        }

        public FilterBase FilterBase { get; }

        /// <summary>
        /// The position of the filter in the graph; it names the filter's output labels.
        /// </summary>
        public int Index { get; }

        public string FilterName => FilterBase.Key;

        public IList<InputPin> Inputs => FilterBase.Inputs;

        public IList<OutputPin> Outputs => FilterBase.Outputs;

        public InputPin InputPin1 => Inputs.Count > 1 ? Inputs[1] : null;

        /// <summary>
        /// The first output as a video source, to feed the next filter of a chain.
        /// </summary>
        public IVideoStreamSource OutputPin0 => Outputs.FirstOrDefault() as IVideoStreamSource;

        public override string ToString() => FilterName;
    }
}
