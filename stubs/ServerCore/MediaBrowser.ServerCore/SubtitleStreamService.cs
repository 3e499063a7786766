// Stand-in for the server core: serves a subtitle stream of a library item in a text format (e.g. an srt track as WebVTT),
// converted by the subtitle encoder.
using System;
using System.Linq;
using System.Threading.Tasks;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Services;

namespace MediaBrowser.ServerCore
{
    [Route("/Videos/{Id}/{MediaSourceId}/Subtitles/{Index}/Stream.{Format}", "GET")]
    public class GetSubtitleStream
    {
        public string Id { get; set; }

        public string MediaSourceId { get; set; }

        public int Index { get; set; }

        public string Format { get; set; }

        /// <summary>With a WebVTT answer, adds the X-TIMESTAMP-MAP line that ties its times to the video's.</summary>
        public bool AddVttTimeMap { get; set; }

        public string VttTimestampMap { get; set; }
    }

    public class SubtitleStreamService : IService, IRequiresRequest
    {
        private readonly ILibraryManager _libraryManager;
        private readonly SubtitleEncoder _subtitleEncoder;
        private readonly IHttpResultFactory _resultFactory;

        public SubtitleStreamService(ILibraryManager libraryManager, ISubtitleEncoder subtitleEncoder, IHttpResultFactory resultFactory)
        {
            _libraryManager = libraryManager;
            _subtitleEncoder = (SubtitleEncoder)subtitleEncoder;
            _resultFactory = resultFactory;
        }

        public IRequest Request { get; set; }

        public async Task<object> Get(GetSubtitleStream request)
        {
            var item = _libraryManager.GetItemById(request.Id) ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, request.Id);
            var stream = item.MediaStreams.FirstOrDefault(s => s.Type == MediaStreamType.Subtitle && s.Index == request.Index)
                ?? throw new ResourceNotFoundException("Item " + request.Id + " has no subtitle stream " + request.Index);

            // An external subtitle file is converted as a whole; an embedded one is taken from the media file.
            var text = stream.IsExternal
                ? await _subtitleEncoder.ConvertSubtitles(stream.Path, 0, request.Format, Request.CancellationToken).ConfigureAwait(false)
                : await _subtitleEncoder.ConvertSubtitles(item.Path, stream.Index, request.Format, Request.CancellationToken).ConfigureAwait(false);

            if (request.AddVttTimeMap && !string.IsNullOrEmpty(request.VttTimestampMap) && string.Equals(request.Format, "vtt", StringComparison.OrdinalIgnoreCase))
            {
                var lineEnd = text.IndexOf('\n', StringComparison.Ordinal);
                text = lineEnd < 0
                    ? text + "\nX-TIMESTAMP-MAP=" + request.VttTimestampMap + "\n"
                    : text.Substring(0, lineEnd + 1) + "X-TIMESTAMP-MAP=" + request.VttTimestampMap + "\n" + text.Substring(lineEnd + 1);
            }

            return _resultFactory.GetResult(Request, text.AsSpan(), MimeTypes.GetMimeType("stream." + request.Format));
        }
    }
}
