// Stand-in for the server core: the process factory, over System.Diagnostics.Process.
using MediaBrowser.Model.Diagnostics;

namespace MediaBrowser.ServerCore
{
    public class ProcessFactory : IProcessFactory
    {
        public IProcess Create(ProcessOptions options) => new CommonProcess(options);
    }
}
