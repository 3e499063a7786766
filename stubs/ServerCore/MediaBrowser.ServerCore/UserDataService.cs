// Stand-in for the server core: the user data routes of a signed-in client. Marking an item played or unplayed saves the
// user's data of it with the TogglePlayed reason (played leaves no position to resume from); marking it a favourite or
// not saves it with the UpdateUserRating reason. Each answers the user's data of the item; an unknown user or item gets 404.
using System;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Services;

namespace MediaBrowser.ServerCore
{
    public class UserItemRequest
    {
        public string UserId { get; set; }

        public string Id { get; set; }
    }

    [Route("/Users/{UserId}/PlayedItems/{Id}", "POST")]
    public class MarkPlayedItem : UserItemRequest
    {
    }

    [Route("/Users/{UserId}/PlayedItems/{Id}", "DELETE")]
    public class MarkUnplayedItem : UserItemRequest
    {
    }

    [Route("/Users/{UserId}/FavoriteItems/{Id}", "POST")]
    public class MarkFavoriteItem : UserItemRequest
    {
    }

    [Route("/Users/{UserId}/FavoriteItems/{Id}", "DELETE")]
    public class UnmarkFavoriteItem : UserItemRequest
    {
    }

    [Authenticated]
    public class UserDataService : IService
    {
        private readonly UserDataManager _userDataManager;
        private readonly IUserManager _userManager;
        private readonly ILibraryManager _libraryManager;

        public UserDataService(IUserDataManager userDataManager, IUserManager userManager, ILibraryManager libraryManager)
        {
            _userDataManager = (UserDataManager)userDataManager;
            _userManager = userManager;
            _libraryManager = libraryManager;
        }

        public object Post(MarkPlayedItem request) => SetPlayed(request, true);

        public object Delete(MarkUnplayedItem request) => SetPlayed(request, false);

        public object Post(MarkFavoriteItem request) => SetFavorite(request, true);

        public object Delete(UnmarkFavoriteItem request) => SetFavorite(request, false);

        private UserItemData SetPlayed(UserItemRequest request, bool played)
        {
            return Save(request, data =>
            {
                data.Played = played;
                if (played)
                {
                    data.PlaybackPositionTicks = 0;
                    data.LastPlayedDate = DateTimeOffset.UtcNow;
                }
            }, UserDataSaveReason.TogglePlayed);
        }

        private UserItemData SetFavorite(UserItemRequest request, bool isFavorite)
        {
            return Save(request, data => data.IsFavorite = isFavorite, UserDataSaveReason.UpdateUserRating);
        }

        private UserItemData Save(UserItemRequest request, Action<UserItemData> change, UserDataSaveReason reason)
        {
            var user = _userManager.GetUserById(request.UserId) ?? throw new ResourceNotFoundException(ResourceExceptionType.User, request.UserId);
            var item = _libraryManager.GetItemById(request.Id) ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, request.Id);
            return _userDataManager.SaveUserData(user, item, change, reason);
        }
    }
}
