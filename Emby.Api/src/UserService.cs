/*
 * Serves the user list routes and the route that copies data from one user to another. Every list
 * handler starts from GetUsers, which applies the optional hidden and disabled filters and sorts
 * by name, ignoring case. The paged routes then go through ToResult, which counts the whole
 * filtered list and converts only the requested page. ToDto turns each user into a DTO through
 * UserManager, using the caller's remote address. Post(CopyData) looks up the source and every
 * target user first, then applies each chosen copy option to each target in turn.
 */
using System;
using System.Linq;
using Emby.Media.Common.Extensions;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Devices;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.Session;
using MediaBrowser.Controller.Api;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Services;
using MediaBrowser.Model.Users;

namespace Emby.Api
{
    /// <summary>
    /// Class GetUsers
    /// </summary>
    [Route("/Users", "GET", Summary = "Gets a list of users", IsHidden = true)]
    [Authenticated(Roles = "admin")]
    public sealed class GetUsers : IReturn<UserDto[]>
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is hidden.
        /// </summary>
        /// <value><c>null</c> if [is hidden] contains no value, <c>true</c> if [is hidden]; otherwise, <c>false</c>.</value>
        [ApiMember(Name = "IsHidden", Description = "Optional filter by IsHidden=true or false", IsRequired = false, DataType = "bool", ParameterType = "query")]
        public bool? IsHidden { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is disabled.
        /// </summary>
        /// <value><c>null</c> if [is disabled] contains no value, <c>true</c> if [is disabled]; otherwise, <c>false</c>.</value>
        [ApiMember(Name = "IsDisabled", Description = "Optional filter by IsDisabled=true or false", IsRequired = false, DataType = "bool", ParameterType = "query")]
        public bool? IsDisabled { get; set; }
    }

    /// <summary>
    /// Paging (StartIndex, Limit) and the IsHidden and IsDisabled filters come from
    /// BaseUserRequest.
    /// </summary>
    [Route("/Users/Query", "GET", Summary = "Gets a list of users")]
    [Authenticated(Roles = "admin")]
    public sealed class GetUsersResult : BaseUserRequest, IReturn<QueryResult<UserDto>>
    {
    }

    [Route("/Users/Prefixes", "GET", Summary = "Gets a list of users")]
    [Authenticated(Roles = "admin")]
    public sealed class GetUsersPrefixesResult : BaseUserRequest, IReturn<NameIdPair[]>
    {
    }

    /// <summary>
    /// Any signed-in user may call this, unlike the admin-only list routes above.
    /// </summary>
    [Route("/Users/ItemAccess", "GET", Summary = "Gets a list of users")]
    [Authenticated]
    public sealed class GetUsersForItemAccess : BaseUserRequest, IReturn<QueryResult<UserDto>>
    {
        /// <summary>
        /// Must name an existing library item; otherwise the handler throws a not-found error
        /// before it looks at any user.
        /// </summary>
        public string ItemId { get; set; }
    }

    /// <summary>
    /// Class CopyData
    /// </summary>
    [Route("/Users/{UserId}/CopyData", "POST", Summary = "Copies data from one user to another")]
    [Authenticated(Roles = "Admin")]
    public sealed class CopyData : IReturnVoid
    {
        /// <summary>
        /// The source user whose data is copied.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Defaults to empty, so a request with no targets changes nothing.
        /// </summary>
        public string[] ToUserIds { get; set; } = Array.Empty<string>();

        /// <summary>
        /// Matched against the names "Configuration", "Policy" and "HomeSections", ignoring case;
        /// any other name has no effect.
        /// </summary>
        public string[] CopyOptions { get; set; } = Array.Empty<string>();
    }

    [Route("/Users/CopyDataOptions", "GET", Summary = "Gets copy data options")]
    [Authenticated(Roles = "Admin")]
    public sealed class GetUserCopyDataOptions : IReturn<FullUserCopyDataOptions>
    {
    }

    /// <summary>
    /// The user list handlers; the forgot-password ones are in UserService.ForgotPassword.cs.
    /// </summary>
    public sealed partial class UserService
    {
        /// <summary>
        /// The same three names that Post(CopyData) tests for, offered to clients through
        /// GetUserCopyDataOptions.
        /// </summary>
        private static readonly string[] CopyOptionNames = { "Configuration", "Policy", "HomeSections" };

        public object Get(GetUsers request)
        {
            // Not paged: every filtered user is converted.
            return ToOptimizedResult(GetUsers(request.IsHidden, request.IsDisabled).Select(ToDto).ToArray());
        }

        public object Get(GetUsersResult request)
        {
            // TotalRecordCount is the size of the whole filtered list, not of the returned page.
            return ToOptimizedResult(ToResult(GetUsers(request.IsHidden, request.IsDisabled), request));
        }

        /// <summary>
        /// The first letters of the user names, upper case.
        /// </summary>
        public object Get(GetUsersPrefixesResult request)
        {
            // Runs over the users already sorted by name, so prefixes come out in that order. For
            // example, "anna", "andre" and "Bob" give "A", "A", "B", which Distinct reduces to
            // "A", "B". Name and Id both hold the letter.
            return ToOptimizedResult(GetUsers(request.IsHidden, request.IsDisabled)
                .Select(i => i.Name.Substring(0, 1).ToUpperInvariant())
                .Distinct()
                .Select(i => new NameIdPair { Name = i, Id = i })
                .ToArray());
        }

        /// <summary>
        /// The users for whom the library finds the item.
        /// </summary>
        public object Get(GetUsersForItemAccess request)
        {
            var item = LibraryManager.GetItemById(request.ItemId) ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, request.ItemId);

            // Runs one library query per user, scoped to that user and limited to this item's
            // internal id. A user is kept only if the query returns the item, so the cost grows
            // with the number of users.
            var users = GetUsers(request.IsHidden, request.IsDisabled)
                .Where(i => LibraryManager.GetItemList(new InternalItemsQuery(i) { ItemIds = new[] { item.InternalId }, Recursive = true }).Length > 0)
                .ToArray();

            return ToOptimizedResult(ToResult(users, request));
        }

        public object Get(GetUserCopyDataOptions request)
        {
            return ToOptimizedResult(new FullUserCopyDataOptions
            {
                CopyOptions = CopyOptionNames.Select(i => new NameIdPair { Name = i, Id = i }).ToArray()
            });
        }

        /// <summary>
        /// Copies the chosen kinds of data of the route's user to each target user: the settings,
        /// the policy, or the home sections (which replace the target's own).
        /// </summary>
        public void Post(CopyData request)
        {
            // The source user and every target user are resolved before anything is written.
            var source = GetUserForRequest(request.UserId, false);
            var cancellationToken = Request.CancellationToken;

            foreach (var target in request.ToUserIds.Select(i => GetUserForRequest(i, false)).ToArray())
            {
                // Each option is tested on its own, so any combination of the three may be applied
                // to a target.
                if (request.CopyOptions.Contains("Configuration", StringComparer.OrdinalIgnoreCase))
                {
                    // JsonClone is applied to the source's configuration before it is handed to
                    // UserManager, and the same is done for the policy below.
                    UserManager.UpdateConfiguration(target.InternalId, source.Configuration.JsonClone(_jsonSerializer));
                }

                if (request.CopyOptions.Contains("Policy", StringComparer.OrdinalIgnoreCase))
                {
                    UserManager.UpdateUserPolicy(target.InternalId, source.Policy.JsonClone(_jsonSerializer));
                }

                if (request.CopyOptions.Contains("HomeSections", StringComparer.OrdinalIgnoreCase))
                {
                    // The target's current sections are all deleted first, so afterwards the
                    // target has exactly the source's sections. If the source has none, the target
                    // ends up with none.
                    var targetSections = UserManager.GetHomeSections(target.InternalId, cancellationToken).Sections;
                    UserManager.DeleteHomeSections(target.InternalId, targetSections.Select(i => i.Id).ToArray(), cancellationToken);

                    // The source's sections are added to the target in the order GetHomeSections
                    // returns them, each passed through JsonClone.
                    foreach (var section in UserManager.GetHomeSections(source.InternalId, cancellationToken).Sections)
                    {
                        UserManager.AddHomeSection(target.InternalId, section.JsonClone(_jsonSerializer), cancellationToken);
                    }
                }
            }
        }

        /// <summary>
        /// A null flag means no filter on that property. For example, isHidden = false and
        /// isDisabled = null keeps every user who is not hidden, whether or not they are disabled.
        /// </summary>
        private User[] GetUsers(bool? isHidden, bool? isDisabled)
        {
            return UserManager.Users
                .Where(i => !isHidden.HasValue || i.Policy.IsHidden == isHidden.Value)
                .Where(i => !isDisabled.HasValue || i.Policy.IsDisabled == isDisabled.Value)
                .OrderBy(i => i.Name, StringComparer.OrdinalIgnoreCase)
                .ToArray();
        }

        private UserDto ToDto(User user)
        {
            // The request's remote IP goes to UserManager along with the user.
            return UserManager.GetUserDto(user, Request.RemoteIp);
        }

        private QueryResult<UserDto> ToResult(User[] users, BaseUserRequest request)
        {
            // For example, with 25 users, StartIndex 10 and Limit 5, TotalRecordCount is 25 and
            // Items holds users 10 to 14. A null StartIndex starts at 0, and a null Limit takes
            // the rest of the list.
            return new QueryResult<UserDto>
            {
                TotalRecordCount = users.Length,
                Items = users.Skip(request.StartIndex ?? 0).Take(request.Limit ?? int.MaxValue).Select(ToDto).ToArray()
            };
        }
    }
}
