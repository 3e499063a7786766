// Stand-in for the server core: the content of a static result, with what to dispose once it is sent.
using System;
using System.IO;

namespace Emby.Server.Implementations.HttpServer
{
    public class StreamHandler
    {
        public Stream Stream { get; set; }

        public IDisposable[] Handlers { get; set; }
    }
}
