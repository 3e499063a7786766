// Stand-in for the server core: a media file made reachable under another path or protocol.
using System;
using MediaBrowser.Model.MediaInfo;

namespace MediaBrowser.Model.IO
{
    public interface IMediaMount : IDisposable
    {
        string MountedPath { get; }

        MediaProtocol MountedProtocol { get; }
    }
}
