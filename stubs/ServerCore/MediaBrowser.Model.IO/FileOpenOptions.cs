// Stand-in for the server core: how a file is opened.
using System;

namespace MediaBrowser.Model.IO
{
    [Flags]
    public enum FileOpenOptions
    {
        None = 0,
        SequentialScan = 1,
        Asynchronous = 2
    }
}
