using System;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Persistence;
using MediaBrowser.Model.Logging;

namespace Emby.Server.Implementations.Library.Validators
{
    /// <summary>
    /// Class TagsPostScanTask
    /// Deletes dead, unlocked tags after the library scan
    /// </summary>
    public class TagsPostScanTask : ILibraryPostScanTask
    {
        /// <summary>
        /// The _library manager
        /// </summary>
        private readonly ILibraryManager _libraryManager;

        /// <summary>
        /// The _logger
        /// </summary>
        private readonly ILogger _logger;
        private readonly IItemRepository _itemRepo;

        /// <summary>
        /// Initializes a new instance of the <see cref="TagsPostScanTask" /> class.
        /// </summary>
        /// <param name="libraryManager">The library manager.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="itemRepo">The item repo.</param>
        public TagsPostScanTask(ILibraryManager libraryManager, ILogger logger, IItemRepository itemRepo)
        {
            _libraryManager = libraryManager;
            _logger = logger;
            _itemRepo = itemRepo;
        }

        /// <summary>
        /// Runs the specified progress.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task.</returns>
        public Task Run(IProgress<double> progress, CancellationToken cancellationToken)
        {
            // Only tags that are both dead and unlocked are chosen, so locked tags are kept even
            // when nothing uses them.
            var tagsToDelete = _libraryManager.GetInternalItemIds(
                new InternalItemsQuery
                {
                    IncludeItemTypes = new[] { typeof(Tag).Name },
                    IsDeadTag = true,
                    IsLocked = false
                });

            // Runs synchronously, so progress is never reported and the cancellation token is
            // never checked.
            _libraryManager.DeleteItems(tagsToDelete);
            return Task.CompletedTask;
        }
    }
}
