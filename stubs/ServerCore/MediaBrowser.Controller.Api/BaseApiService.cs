// Stand-in for the server core: base of the API services; the HTTP server sets the request and the core services before it calls a verb method.
using System;
using System.Globalization;
using System.Linq;
using System.Security;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Services;

namespace MediaBrowser.Controller.Api
{
    public abstract class BaseApiService : IService, IRequiresRequest
    {
        public IRequest Request { get; set; }
        public ILogger Logger { get; set; }
        public IServerApplicationHost ApplicationHost { get; set; }
        public IServerConfigurationManager ConfigurationManager { get; set; }
        public ILibraryManager LibraryManager { get; set; }
        public IUserManager UserManager { get; set; }
        public ILocalizationManager LocalizationManager { get; set; }
        public IAuthorizationContext AuthorizationContext { get; set; }
        public IHttpResultFactory ResultFactory { get; set; }

        /// <summary>The user named by the request; with no id, the signed-in user when <paramref name="useSessionUser"/> is set, else null.</summary>
        protected User GetUserForRequest(string userId, bool useSessionUser)
        {
            if (!string.IsNullOrEmpty(userId))
            {
                return UserManager.GetUserById(userId) ?? throw new ResourceNotFoundException(ResourceExceptionType.User, userId);
            }

            return useSessionUser ? AuthorizationContext.GetAuthorizationInfo(Request)?.User : null;
        }

        /// <summary>A disabled user may not use the API.</summary>
        protected void AssertAPIAvailable(User user)
        {
            if (user != null && user.Policy.IsDisabled)
            {
                throw new SecurityException("User account has been disabled.");
            }
        }

        protected DtoOptions GetDtoOptions(IAuthorizationContext authContext, object request)
        {
            var options = new DtoOptions();
            if (request is IHasDtoOptions hasDtoOptions)
            {
                options.Fields = ParseEnums<ItemFields>(hasDtoOptions.Fields);
                options.EnableImages = hasDtoOptions.EnableImages ?? true;
                options.EnableUserData = hasDtoOptions.EnableUserData ?? true;
                options.ImageTypeLimit = hasDtoOptions.ImageTypeLimit ?? int.MaxValue;
                options.ImageTypes = ParseEnums<ImageType>(hasDtoOptions.EnableImageTypes);
            }

            return options;
        }

        /// <summary>The members named in a comma- or pipe-separated list, ignoring case; names that are none are left out.</summary>
        private static T[] ParseEnums<T>(string value)
            where T : struct, Enum
        {
            return BaseItemsRequest.Split(value)
                .Select(i => Enum.TryParse(i, true, out T member) ? (T?)member : null)
                .Where(i => i.HasValue)
                .Select(i => i.Value)
                .ToArray();
        }

        /// <summary>The HTTP server writes the result as JSON.</summary>
        protected object ToOptimizedResult<T>(T result)
        {
            return result;
        }

        protected InternalItemsQuery GetItemsQuery(BaseItem parentItem, BaseItemsRequest request, DtoOptions dtoOptions, User user, IDataContext dataContext)
        {
            return GetItemsQuery(parentItem, request, dtoOptions, user, LibraryManager, dataContext);
        }

        /// <summary>The library query of a request: its parent (<paramref name="parentItem"/> or ParentId), filters, sort and page.</summary>
        protected InternalItemsQuery GetItemsQuery(BaseItem parentItem, BaseItemsRequest request, DtoOptions dtoOptions, User user, ILibraryManager libraryManager, IDataContext dataContext)
        {
            return new InternalItemsQuery(user)
            {
                Parent = parentItem ?? (string.IsNullOrEmpty(request.ParentId) ? null : libraryManager.GetItemById(request.ParentId, dataContext)),
                Recursive = request.Recursive ?? false,
                ItemIds = BaseItemsRequest.Split(request.Ids).Select(i => libraryManager.GetInternalId(i, dataContext)).ToArray(),
                IncludeItemTypes = request.GetIncludeItemTypes(),
                ExcludeItemTypes = request.GetExcludeItemTypes(),
                MediaTypes = request.GetMediaTypes(),
                Years = BaseItemsRequest.Split(request.Years).Select(i => int.Parse(i, CultureInfo.InvariantCulture)).ToArray(),
                GenreIds = BaseItemsRequest.Split(request.GenreIds).Select(i => libraryManager.GetInternalId(i, dataContext)).ToArray(),
                StudioIds = BaseItemsRequest.Split(request.StudioIds).Select(i => libraryManager.GetInternalId(i, dataContext)).ToArray(),
                TagIds = BaseItemsRequest.Split(request.TagIds).Select(i => libraryManager.GetInternalId(i, dataContext)).ToArray(),
                SearchTerm = request.SearchTerm,
                MatchAnyWord = request.MatchAnyWord,
                ParentIndexNumber = request.ParentIndexNumber,
                IsFavorite = request.IsFavorite,
                IsPlayed = request.IsPlayed,
                IsFolder = request.IsFolder,
                IsUnaired = request.IsUnaired,
                IsMovie = request.IsMovie,
                IsSeries = request.IsSeries,
                IsNews = request.IsNews,
                IsSports = request.IsSports,
                IsRepeat = request.IsRepeat,
                OrderBy = BaseItemsRequest.GetOrderBy(request.SortBy, request.SortOrder),
                StartIndex = request.StartIndex,
                Limit = request.Limit,
                EnableTotalRecordCount = request.EnableTotalRecordCount,
                DtoOptions = dtoOptions
            };
        }
    }
}
