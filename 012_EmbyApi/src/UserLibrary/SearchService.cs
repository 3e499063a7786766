using System;
using System.Linq;
using MediaBrowser.Controller.Api;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Services;

namespace Emby.Api.UserLibrary
{
    /// <summary>
    /// These requests add no fields of their own. Filtering comes from BaseItemsRequest, and each
    /// route decides which value is listed.
    /// </summary>
    [Route("/Tags", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetTags : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/Containers", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetContainers : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/ItemTypes", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetItemTypes : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    /// <summary>
    /// The prefix routes return a plain array instead of a QueryResult, so no total record count
    /// comes back.
    /// </summary>
    [Route("/Items/Prefixes", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetPrefixes : BaseItemsRequest, IReturn<NameValuePair[]>
    {
    }

    [Route("/Artists/Prefixes", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetArtistPrefixes : BaseItemsRequest, IReturn<NameValuePair[]>
    {
    }

    [Route("/Years", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetYears : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/AudioCodecs", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetAudioCodecs : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/AudioLayouts", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetAudioLayouts : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/StreamLanguages", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetStreamLanguages : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
        /// <summary>
        /// This is the only extra filter here. It picks which kind of media stream the languages
        /// are read from.
        /// </summary>
        public MediaStreamType StreamType { get; set; }
    }

    [Route("/ExtendedVideoTypes", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetExtendedVideoTypes : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/VideoCodecs", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetVideoCodecs : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/SubtitleCodecs", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetSubtitleCodecs : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/Items/{Id}/Tags/Add", "POST", Summary = "Adds new tags to an item")]
    public sealed class AddTags : IReturnVoid
    {
        /// <summary>
        /// The item id is bound from the URL path, and the tags are bound from the request body.
        /// </summary>
        [ApiMember(Name = "Id", Description = "Item Id", IsRequired = true, DataType = "string", ParameterType = "path")]
        public string Id { get; set; }

        /// <summary>
        /// Tags start as an empty array, so a body that omits them adds nothing.
        /// </summary>
        [ApiMember(Name = "Id", Description = "Tags to add", IsRequired = true, DataType = "string", ParameterType = "body")]
        public NameIdPair[] Tags { get; set; } = Array.Empty<NameIdPair>();
    }

    /// <summary>
    /// Removal uses POST on its own path rather than DELETE on the add path.
    /// </summary>
    [Route("/Items/{Id}/Tags/Delete", "POST", Summary = "Removes tags from an item")]
    public sealed class RemoveTags : IReturnVoid
    {
        [ApiMember(Name = "Id", Description = "Item Id", IsRequired = true, DataType = "string", ParameterType = "path")]
        public string Id { get; set; }

        [ApiMember(Name = "Id", Description = "Tags to add", IsRequired = true, DataType = "string", ParameterType = "body")]
        public NameIdPair[] Tags { get; set; } = Array.Empty<NameIdPair>();
    }
}
