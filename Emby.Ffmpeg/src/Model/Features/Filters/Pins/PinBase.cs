using System;
using Emby.Ffmpeg.Model.Features.Filters;

namespace Emby.Ffmpeg.Model.Features.Filters.Pins
{
    /// <summary>
    /// A filter pad. The definitions hand shared pins to the filter's constructor; each filter
    /// instance gets its own copies, so a connection names one filter's pad.
    /// </summary>
    [Serializable]
    public abstract class PinBase
    {
        protected PinBase()
        {
        }

        protected PinBase(string name, int index)
        {
            Name = name;
            Index = index;
        }

        public string Name { get; protected set; }

        public int Index { get; protected set; }

        /// <summary>
        /// The filter instance that owns this pin (null on the shared definition pins).
        /// </summary>
        public FilterBase Filter { get; private set; }

        internal PinBase CopyFor(FilterBase filter)
        {
            var copy = (PinBase)MemberwiseClone();
            copy.Filter = filter;
            return copy;
        }

        public override string ToString() => Filter == null ? Name : Filter.Key + "." + Name;
    }
}
