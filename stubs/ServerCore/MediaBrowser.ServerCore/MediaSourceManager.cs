// Stand-in for the server core: the media source manager.
using System.Collections.Generic;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.ServerCore
{
    public class MediaSourceManager : IMediaSourceManager
    {
        public void NormalizeMediaStreams(List<MediaStream> streams)
        {
            for (var i = 0; i < streams.Count; i++)
            {
                streams[i].Index = i;
            }
        }
    }
}
