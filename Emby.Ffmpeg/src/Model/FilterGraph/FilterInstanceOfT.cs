using Emby.Ffmpeg.Model.Features.Filters;

namespace Emby.Ffmpeg.Model.FilterGraph
{
    /// <summary>
    /// A filter placed in a graph, typed so that its options stay at hand.
    /// </summary>
    public class FilterInstance<T> : FilterInstance where T : FilterBase
    {
        public FilterInstance(T filter, int index)
            : base(filter, index)
        {
            Filter = filter;
        }

        public T Filter { get; }
    }
}
