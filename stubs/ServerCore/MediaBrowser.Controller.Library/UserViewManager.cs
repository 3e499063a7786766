// Stand-in for the server core: the libraries (views) of a user and their latest items.
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Library;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.Library
{
    public class UserViewManager : IUserViewManager
    {
        private readonly ILibraryManager _libraryManager;
        private readonly IUserManager _userManager;

        public UserViewManager(ILibraryManager libraryManager, IUserManager userManager)
        {
            _libraryManager = libraryManager;
            _userManager = userManager;
        }

        /// <summary>The libraries among the children of the root folder (not its channels, studios...), less the excluded ones (by client id or Guid), of the given collection types if any.</summary>
        public BaseItem[] GetUserViews(UserViewQuery query, IDataContext dataContext, CancellationToken cancellationToken)
        {
            return _libraryManager.GetUserRootFolder()
                .GetChildren(new InternalItemsQuery(GetUser(query.UserId)) { IncludeItemTypes = new[] { nameof(CollectionFolder) } }, dataContext, cancellationToken)
                .Where(i => !query.ExcludeUserViewIdStrings.Contains(i.GetClientId(), StringComparer.OrdinalIgnoreCase)
                    && !query.ExcludeUserViewIdStrings.Contains(i.IdString, StringComparer.OrdinalIgnoreCase))
                .Where(i => query.CollectionTypes.Length == 0
                    || query.CollectionTypes.Contains((i as IHasCollectionType)?.GetCollectionType(dataContext, cancellationToken) ?? string.Empty, StringComparer.OrdinalIgnoreCase))
                .ToArray();
        }

        /// <summary>The newest items (by DateCreated) below the query's parent, or below all of the user's libraries.</summary>
        public BaseItem[] GetLatestItems(LatestItemsQuery query, DtoOptions options, IDataContext dataContext, CancellationToken cancellationToken)
        {
            var parents = query.ParentId != 0
                ? new[] { _libraryManager.GetItemById(query.ParentId) }
                : GetUserViews(new UserViewQuery { UserId = query.UserId }, dataContext, cancellationToken);

            return _libraryManager.GetItemsResult(
                new InternalItemsQuery(GetUser(query.UserId))
                {
                    Ancestors = parents,
                    Recursive = true,
                    IsFolder = false,
                    IncludeItemTypes = query.IncludeItemTypes,
                    MediaTypes = query.MediaTypes,
                    IsPlayed = query.IsPlayed,
                    OrderBy = new[] { ("DateCreated", SortOrder.Descending) },
                    StartIndex = query.StartIndex,
                    Limit = query.Limit,
                    DtoOptions = options
                },
                dataContext,
                cancellationToken).Items;
        }

        private User GetUser(long userId) => _userManager.GetUserById(userId.ToString(CultureInfo.InvariantCulture));
    }
}
