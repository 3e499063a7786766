// Stand-in for the server core: the library: items loaded by the core, queried in memory.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.Library
{
    public interface ILibraryManager
    {
        event EventHandler<ItemChangeEventArgs> ItemAdded;

        /// <summary>The libraries (collection folders) that hold the item.</summary>
        List<Folder> GetCollectionFolders(BaseItem item);

        /// <summary>By client id (the internal id as text) or Guid; null when unknown.</summary>
        BaseItem GetItemById(string id);

        BaseItem GetItemById(string id, IDataContext dataContext);

        BaseItem GetItemById(long id);

        /// <summary>0 for null, empty or unknown ids.</summary>
        long GetInternalId(string id);

        long GetInternalId(string id, IDataContext dataContext);

        long[] GetInternalItemIds(InternalItemsQuery query);

        BaseItem[] GetItemList(InternalItemsQuery query);

        QueryResult<BaseItem> GetItemsResult(InternalItemsQuery query, IDataContext dataContext, CancellationToken cancellationToken);

        IDataContext GetReadDataContext(CancellationToken cancellationToken);

        UserRootFolder GetUserRootFolder();

        LibraryOptions GetLibraryOptions(BaseItem item);

        /// <summary>Throws ResourceNotFoundException when no studio has that name.</summary>
        Studio GetStudio(string name);

        /// <summary>The studios of the items that match the query, each with the counts of those items.</summary>
        QueryResult<Tuple<BaseItem, ItemCounts>> GetStudios(InternalItemsQuery query);

        /// <summary>Whether the file name is that of a video.</summary>
        bool IsVideoFile(ReadOnlySpan<char> path);

        void DeleteItems(long[] ids);

        /// <summary>Saves the item as it is now (its fields, images, tags).</summary>
        void UpdateItem(BaseItem item);

        /// <summary>Scans the library, then runs the post-scan tasks.</summary>
        Task ValidateMediaLibrary(IProgress<double> progress, CancellationToken cancellationToken);
    }
}
