// Stand-in for the server core: a client opens a live TV channel's stream in one call and gets its local media source
// (the stream at /LiveTv/LiveStreamFiles/{LiveStreamId}/stream.ts, its HLS playlist at .../hls/live.m3u8); it closes
// its use of the stream with Close. The channel's stream is shared and closed after its last consumer.
using System.Threading.Tasks;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Services;

namespace MediaBrowser.ServerCore
{
    [Route("/LiveStreams/Open", "POST")]
    [Authenticated]
    public class OpenLiveStream
    {
        public string ItemId { get; set; }

        public string UserId { get; set; }

        public string PlaySessionId { get; set; }
    }

    [Route("/LiveStreams/Close", "POST")]
    [Authenticated]
    public class CloseLiveStream
    {
        public string LiveStreamId { get; set; }
    }

    public class LiveStreamResponse
    {
        public MediaSourceInfo MediaSource { get; set; }
    }

    public class LiveStreamService : IService, IRequiresRequest
    {
        private readonly ILibraryManager _libraryManager;
        private readonly IMediaSourceManager _mediaSourceManager;

        public LiveStreamService(ILibraryManager libraryManager, IMediaSourceManager mediaSourceManager)
        {
            _libraryManager = libraryManager;
            _mediaSourceManager = mediaSourceManager;
        }

        public IRequest Request { get; set; }

        public async Task<object> Post(OpenLiveStream request)
        {
            var item = _libraryManager.GetItemById(request.ItemId) ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, request.ItemId);
            var mediaSource = await _mediaSourceManager.GetLiveMediaSource(item, Request.CancellationToken).ConfigureAwait(false)
                ?? throw new ResourceNotFoundException("Item " + request.ItemId + " is no live TV channel");
            return new LiveStreamResponse { MediaSource = mediaSource };
        }

        public async Task<object> Post(CloseLiveStream request)
        {
            await _mediaSourceManager.CloseLiveStream(request.LiveStreamId).ConfigureAwait(false);
            return null;
        }
    }
}
