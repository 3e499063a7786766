// Stand-in for the server core: a file sent as a response, with callbacks when it has been sent or failed.
using System;
using MediaBrowser.Model.IO;

namespace MediaBrowser.Controller.Net
{
    public class StaticFileResultOptions
    {
        public string Path { get; set; }

        public FileShareMode FileShare { get; set; } = FileShareMode.Read;

        public bool AllowCacheTransform { get; set; }

        public bool AllowPublicCache { get; set; }

        public Action OnComplete { get; set; }

        public Action OnError { get; set; }
    }
}
