// Stand-in for the server core: a task that the library runs after each scan.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MediaBrowser.Controller.Library
{
    public interface ILibraryPostScanTask
    {
        Task Run(IProgress<double> progress, CancellationToken cancellationToken);
    }
}
