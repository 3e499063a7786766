// Stand-in for the server core: the media source manager.
using System.Collections.Generic;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Library
{
    public interface IMediaSourceManager
    {
        /// <summary>Numbers the streams in order from 0.</summary>
        void NormalizeMediaStreams(List<MediaStream> streams);
    }
}
