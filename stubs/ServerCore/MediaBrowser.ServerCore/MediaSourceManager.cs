// Stand-in for the server core: the media source manager. A live TV channel's media source is its live stream, opened
// through the live TV manager on the first consumer, shared by the channel's other consumers and closed after the last.
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.MediaInfo;

namespace MediaBrowser.ServerCore
{
    public class MediaSourceManager : IMediaSourceManager
    {
        private readonly LiveTvManager _liveTvManager;
        private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);

        /// <summary>The open channels' live streams and their consumer counts, by channel id.</summary>
        private readonly Dictionary<long, (ILiveStream Stream, int Consumers)> _channels = new Dictionary<long, (ILiveStream, int)>();

        public MediaSourceManager()
        {
        }

        public MediaSourceManager(ILiveTvManager liveTvManager)
        {
            _liveTvManager = (LiveTvManager)liveTvManager;
        }

        public void NormalizeMediaStreams(List<MediaStream> streams)
        {
            for (var i = 0; i < streams.Count; i++)
            {
                streams[i].Index = i;
            }
        }

        public async Task<MediaSourceInfo> GetLiveMediaSource(BaseItem item, CancellationToken cancellationToken)
        {
            if (item is not TvChannel channel || string.IsNullOrEmpty(channel.Path) || _liveTvManager == null)
            {
                return null;
            }

            await _lock.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                if (!_channels.TryGetValue(channel.InternalId, out var open))
                {
                    var source = new MediaSourceInfo
                    {
                        Id = channel.IdString,
                        Path = channel.Path,
                        Protocol = channel.IsRecordingSource ? MediaProtocol.File : MediaProtocol.Http,
                        Container = channel.Container,
                        IsInfiniteStream = true,
                    };
                    open = (await _liveTvManager.OpenLiveStream(source, channel.IsRecordingSource, cancellationToken).ConfigureAwait(false), 0);
                }

                _channels[channel.InternalId] = (open.Stream, open.Consumers + 1);
                return new MediaSourceInfo(open.Stream.MediaSource) { LiveStreamId = open.Stream.UniqueId, RequiresClosing = true };
            }
            finally
            {
                _lock.Release();
            }
        }

        public async Task CloseLiveStream(string liveStreamId)
        {
            await _lock.WaitAsync().ConfigureAwait(false);
            try
            {
                var entry = _channels.FirstOrDefault(c => c.Value.Stream.UniqueId == liveStreamId);
                if (entry.Value.Stream == null)
                {
                    return;
                }

                if (entry.Value.Consumers > 1)
                {
                    _channels[entry.Key] = (entry.Value.Stream, entry.Value.Consumers - 1);
                    return;
                }

                _channels.Remove(entry.Key);
                await _liveTvManager.CloseLiveStream(liveStreamId).ConfigureAwait(false);
            }
            finally
            {
                _lock.Release();
            }
        }
    }
}
