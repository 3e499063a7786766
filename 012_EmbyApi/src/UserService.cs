using System;
using System.Linq;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Devices;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.Session;
using MediaBrowser.Controller.Api;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Services;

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
    /// Paged user query. Admin only.
    /// </summary>
    [Route("/Users/Query", "GET", Summary = "Gets a list of users")]
    [Authenticated(Roles = "admin")]
    public sealed class GetUsersResult : BaseUserRequest, IReturn<QueryResult<UserDto>>
    {
    }

    /// <summary>
    /// Admin only. The result is name and id pairs.
    /// </summary>
    [Route("/Users/Prefixes", "GET", Summary = "Gets a list of users")]
    [Authenticated(Roles = "admin")]
    public sealed class GetUsersPrefixesResult : BaseUserRequest, IReturn<NameIdPair[]>
    {
    }

    /// <summary>
    /// Needs only authentication, not the admin role.
    /// </summary>
    [Route("/Users/ItemAccess", "GET", Summary = "Gets a list of users")]
    [Authenticated]
    public sealed class GetUsersForItemAccess : BaseUserRequest, IReturn<QueryResult<UserDto>>
    {
        /// <summary>
        /// Item whose access is being checked.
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
        /// Source user, bound from the route.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Target users. Defaults to an empty array.
        /// </summary>
        public string[] ToUserIds { get; set; } = Array.Empty<string>();

        /// <summary>
        /// Which kinds of data to copy. Defaults to an empty array.
        /// </summary>
        public string[] CopyOptions { get; set; } = Array.Empty<string>();
    }

    /// <summary>
    /// Lists the choices available for the copy options.
    /// </summary>
    [Route("/Users/CopyDataOptions", "GET", Summary = "Gets copy data options")]
    [Authenticated(Roles = "Admin")]
    public sealed class GetUserCopyDataOptions : IReturn<FullUserCopyDataOptions>
    {
    }
}
