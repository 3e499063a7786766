using MediaBrowser.Model.IO;
using MediaBrowser.Model.MediaInfo;

namespace Emby.Server.Implementations.Library;

/// <summary>
/// A mount for STRM based entities that might mounted in STRM multi protocol mode.
/// </summary>
public sealed class StrmMount : IMediaMount
{
    /// <summary>
    /// Gets the actualy mounted path.
    /// </summary>
    public string MountedPath { get; internal set; }

    /// <summary>
    /// Gets the actualy mounted STRM protocol.
    /// </summary>
    public MediaProtocol MountedProtocol { get; internal set; }

    /// <inheritdoc />
    public void Dispose()
    {
    }
}
