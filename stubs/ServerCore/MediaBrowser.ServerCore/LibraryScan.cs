// Stand-in for the server core: the library scan. The library is the file loaded at the start, so a scan refreshes
// each of its items (the provider manager's refresh, each folder before what it holds), then runs the parts'
// post-scan tasks over it, one after the other; and the clean-up members those tasks call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Net;

namespace MediaBrowser.ServerCore
{
    public partial class LibraryManager
    {
        public async Task ValidateMediaLibrary(IProgress<double> progress, CancellationToken cancellationToken)
        {
            if (_appHost?.Resolve<IProviderManager>() is ProviderManager providers)
            {
                await providers.RefreshItem(_root, new MetadataRefreshOptions(), true, cancellationToken).ConfigureAwait(false);
            }

            var tasks = _appHost?.GetExports<ILibraryPostScanTask>().ToList() ?? new System.Collections.Generic.List<ILibraryPostScanTask>();
            for (var i = 0; i < tasks.Count; i++)
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    await tasks[i].Run(new Progress<double>(), cancellationToken).ConfigureAwait(false);
                }
                catch (Exception ex) when (!(ex is OperationCanceledException))
                {
                    _logger.ErrorException("Error in post-scan task {0}", ex, tasks[i].GetType().Name);
                }

                progress.Report(100.0 * (i + 1) / tasks.Count);
            }
        }

        /// <summary>Removes the items and writes the library once, when one was there.</summary>
        public void DeleteItems(long[] ids)
        {
            lock (_lock)
            {
                var removed = false;
                foreach (var id in ids)
                {
                    removed |= _items.Remove(id);
                }

                if (removed)
                {
                    Save();
                }
            }
        }

        public bool IsVideoFile(ReadOnlySpan<char> path) => MimeTypes.GetMimeType(path).StartsWith("video/", StringComparison.Ordinal);

        /// <summary>A tag that no item carries; the tags in use are gathered once for a query, not once for each tag.</summary>
        private static bool IsDeadTag(BaseItem item, Lazy<HashSet<string>> usedTags)
        {
            return item is Tag && !usedTags.Value.Contains(item.Name);
        }
    }
}
