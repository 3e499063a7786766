// Stand-in for the server core: reads and converts subtitle files.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Model.MediaInfo;

namespace MediaBrowser.Controller.MediaEncoding
{
    public interface ISubtitleEncoder
    {
        Task<string> GetSubtitleFileCharacterSet(string path, MediaBrowser.Model.Globalization.CultureDto language, MediaProtocol protocol, IDictionary<string, string> requestHeaders, CancellationToken cancellationToken);

        Task<string> GetSubtitleFileCharacterSet(ReadOnlyMemory<char> path, ReadOnlyMemory<char> language, MediaProtocol protocol, IDictionary<string, string> requestHeaders, CancellationToken cancellationToken);
    }
}
