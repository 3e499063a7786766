// Stand-in for the server core: its own scheduled task that scans the library (refreshing every item, then the
// post-scan tasks).
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.Tasks;

namespace MediaBrowser.ServerCore
{
    public class RefreshMediaLibraryTask : IScheduledTask
    {
        private readonly ILibraryManager _libraryManager;

        public RefreshMediaLibraryTask(ILibraryManager libraryManager)
        {
            _libraryManager = libraryManager;
        }

        public string Name => "Scan media library";

        public string Key => "RefreshLibrary";

        public string Description => "Scans the media library and refreshes the metadata and images of its items.";

        public string Category => "Library";

        public Task Execute(CancellationToken cancellationToken, IProgress<double> progress) => _libraryManager.ValidateMediaLibrary(progress, cancellationToken);

        public IEnumerable<TaskTriggerInfo> GetDefaultTriggers()
        {
            yield return new TaskTriggerInfo { Type = "IntervalTrigger" };
        }
    }
}
