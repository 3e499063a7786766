using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.MediaInfo;
using System;

namespace Emby.Server.Implementations.Library
{
    /// <summary>
    /// Class ArchiveMount
    /// </summary>
    public class ArchiveMount : MediaBrowser.Model.IO.IMediaMount, IDisposable
    {
        /// <summary>
        /// Gets the device path.
        /// </summary>
        /// <value>The device path.</value>
        public string MountedPath { get; internal set; }

        /// <summary>
        /// Gets the type of the protocol.
        /// </summary>
        /// <value>The type of the protocol.</value>
        public MediaProtocol MountedProtocol { get; internal set; }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
