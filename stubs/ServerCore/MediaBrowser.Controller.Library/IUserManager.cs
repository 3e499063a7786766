// Stand-in for the server core: the users of the server and their home sections and settings.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Users;

namespace MediaBrowser.Controller.Library
{
    public interface IUserManager
    {
        IEnumerable<User> Users { get; }

        event EventHandler<GenericEventArgs<User>> UserCreated;

        event EventHandler<GenericEventArgs<User>> UserDeleted;

        event EventHandler<GenericEventArgs<User>> UserPasswordChanged;

        QueryResult<User> GetUsers(UserQuery query);

        /// <summary>The internal id of the user with that id (client id or Guid); 0 when unknown.</summary>
        long GetInternalId(ReadOnlySpan<char> id);

        /// <summary>By client id (the internal id as text) or Guid; null when unknown.</summary>
        User GetUserById(string id);

        UserDto GetUserDto(User user);

        UserDto GetUserDto(User user, string remoteEndPoint);

        void UpdateConfiguration(long userId, UserConfiguration configuration);

        void UpdateUserPolicy(long userId, UserPolicy policy);

        UserSettings GetUserSettings(long userId, CancellationToken cancellationToken);

        HomeSections GetHomeSections(long userId, CancellationToken cancellationToken);

        /// <summary>Stores the section at the end; a section without an Id gets a new one, else it keeps its own.</summary>
        void AddHomeSection(long userId, ContentSection section, CancellationToken cancellationToken);

        void UpdateHomeSection(long userId, ContentSection section, CancellationToken cancellationToken);

        void DeleteHomeSections(long userId, string[] sectionIds, CancellationToken cancellationToken);

        void MoveHomeSections(long userId, string[] sectionIds, int newIndex, CancellationToken cancellationToken);

        Task<ForgotPasswordResult> StartForgotPasswordProcess(string enteredUsername, bool isInNetwork, CancellationToken cancellationToken);

        Task<PinRedeemResult> RedeemPasswordResetPin(string pin);
    }
}
