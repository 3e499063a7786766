// Stand-in for the server core: the media source manager.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Library
{
    public interface IMediaSourceManager
    {
        /// <summary>Numbers the streams in order from 0.</summary>
        void NormalizeMediaStreams(List<MediaStream> streams);

        /// <summary>
        /// The media source to stream a live TV channel from: the local source of the channel's live stream, opened
        /// on its first consumer and shared by the others (each one closes it once with CloseLiveStream). Null for
        /// an item that is no channel.
        /// </summary>
        Task<MediaSourceInfo> GetLiveMediaSource(BaseItem item, CancellationToken cancellationToken);

        /// <summary>One consumer of the live stream stops; after the last one the stream is closed.</summary>
        Task CloseLiveStream(string liveStreamId);
    }
}
