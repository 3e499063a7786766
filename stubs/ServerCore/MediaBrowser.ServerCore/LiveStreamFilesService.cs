// Stand-in for the server core: serves the open live streams of the live TV manager: the whole stream as it grows,
// and for a segmented stream its HLS playlists and segment files.
using System;
using System.IO;
using System.IO.Pipelines;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;

namespace MediaBrowser.ServerCore
{
    [Route("/LiveTv/LiveStreamFiles/{Id}/stream.{Container}", "GET")]
    public class GetLiveStreamFile
    {
        public string Id { get; set; }

        public string Container { get; set; }
    }

    [Route("/LiveTv/LiveStreamFiles/{Id}/hls/master.m3u8", "GET")]
    public class GetLiveStreamMasterPlaylist
    {
        public string Id { get; set; }
    }

    [Route("/LiveTv/LiveStreamFiles/{Id}/hls/live.m3u8", "GET")]
    public class GetLiveStreamMediaPlaylist
    {
        public string Id { get; set; }
    }

    [Route("/LiveTv/LiveStreamFiles/{Id}/hls/{Segment}", "GET")]
    public class GetLiveStreamSegment
    {
        public string Id { get; set; }

        public string Segment { get; set; }
    }

    public class LiveStreamFilesService : IService
    {
        private readonly LiveTvManager _liveTvManager;
        private readonly IHttpResultFactory _resultFactory;

        public LiveStreamFilesService(ILiveTvManager liveTvManager, IHttpResultFactory resultFactory)
        {
            _liveTvManager = (LiveTvManager)liveTvManager;
            _resultFactory = resultFactory;
        }

        public object Get(GetLiveStreamFile request)
        {
            // Container is ignored here, so no content type comes from it, unlike the server,
            // which gives the response the MIME type that matches the container's file extension.
            return new LiveStreamWriter(GetStream(request.Id));
        }

        public object Get(GetLiveStreamMasterPlaylist request)
        {
            GetSegmented(request.Id);
            return _resultFactory.GetResult(null, "#EXTM3U\n#EXT-X-STREAM-INF:BANDWIDTH=20000000\nlive.m3u8\n".AsSpan(), "application/x-mpegURL");
        }

        public object Get(GetLiveStreamMediaPlaylist request)
        {
            return _resultFactory.GetResult(null, _liveTvManager.GetLiveStreamPlaylist(GetSegmented(request.Id)).AsSpan(), "application/x-mpegURL");
        }

        public object Get(GetLiveStreamSegment request)
        {
            var segment = GetSegmented(request.Id).GetSegments().FirstOrDefault(s => string.Equals(s.FileName, request.Segment, StringComparison.OrdinalIgnoreCase))
                ?? throw new FileNotFoundException("No such segment: " + request.Segment);
            return new FileStream(segment.Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
        }

        private ILiveStream GetStream(string id)
        {
            return _liveTvManager.GetLiveStream(id) ?? throw new FileNotFoundException("No open live stream " + id);
        }

        private ISegmentedLiveStream GetSegmented(string id)
        {
            return GetStream(id) as ISegmentedLiveStream ?? throw new FileNotFoundException("Live stream " + id + " has no segments");
        }

        private sealed class LiveStreamWriter : IAsyncStreamWriter
        {
            private readonly ILiveStream _liveStream;

            public LiveStreamWriter(ILiveStream liveStream)
            {
                _liveStream = liveStream;
            }

            public Task WriteToAsync(IResponse response, CancellationToken cancellationToken)
            {
                return _liveStream.CopyToAsync(response.OutputWriter.AsStream(), cancellationToken);
            }
        }
    }
}
