// Stand-in for the server core: a part's start-up hook; the core runs each one after start-up.
using System;

namespace MediaBrowser.Controller.Plugins
{
    public interface IServerEntryPoint : IDisposable
    {
        void Run();
    }
}
