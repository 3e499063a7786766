using System.Collections.Generic;
using Emby.Media.Model.Containers;
using Emby.Media.Model.Streams;

namespace Emby.Ffmpeg.Model.Containers
{
    /// <summary>
    /// The streams of one input with its url, protocol and container format, as a command's
    /// input is made from it.
    /// </summary>
    public class InputStreamContainer : StreamContainerBase
    {
        public InputStreamContainer(IEnumerable<StreamBase> streams)
            : base(streams)
        {
        }

        /// <summary>
        /// Other streams with the url, protocol and container format of another container.
        /// </summary>
        public InputStreamContainer(IEnumerable<StreamBase> streams, InputStreamContainer cloneFrom)
            : base(streams)
        {
            if (cloneFrom != null)
            {
                Protocol = cloneFrom.Protocol;
                Url = cloneFrom.Url;
                ContainerFormat = cloneFrom.ContainerFormat;
            }
        }
    }
}
