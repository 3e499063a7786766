using System;
using Emby.Ffmpeg.Model.Interfaces;

namespace Emby.Ffmpeg.Model.Features.Filters.Pins
{
    /// <summary>
    /// A filter output pad; as a stream source it is named by a link label in the filter graph.
    /// </summary>
    [Serializable]
    public abstract class OutputPin : PinBase, IStreamSource
    {
        protected OutputPin()
        {
        }

        protected OutputPin(string name, int index)
            : base(name, index)
        {
        }

        /// <summary>
        /// The link label the filter graph gives this pad when it is rendered.
        /// </summary>
        public string SourceLabel { get; internal set; }
    }
}
