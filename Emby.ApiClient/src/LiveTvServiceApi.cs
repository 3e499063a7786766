/*
 * Wraps the server's live TV endpoints as async methods that each build one RestSharp request and
 * send it through the RestClient held by the ApiClient given to the constructor. Every method
 * follows the same path: it checks any required argument, creates a RestRequest for a relative
 * resource path and HTTP verb, and attaches arguments as query-string pairs or as a URL path
 * segment. Each value is formatted by ApiClient.ParameterToString before it goes on the request.
 * The RestResponse is handed back as is; nothing here looks at the status code or ErrorException,
 * so callers must. Most endpoints deserialize into object, while two use typed models.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    public partial class LiveTvServiceApi : IApiAccessor
    {
        /// <summary>
        /// Stores the shared client for every later call. There is no null check here, so a null
        /// argument only fails later, with a NullReferenceException at the first request or
        /// GetBasePath call.
        /// </summary>
        public LiveTvServiceApi(ApiClient.Client.ApiClient apiClient)
        {
            ApiClient = apiClient;
        }

        /// <summary>
        /// Reports the base address that relative paths such as "/LiveTv/Channels" are sent
        /// against, read from the RestClient options rather than kept in this class.
        /// </summary>
        public string GetBasePath()
        {
            // The null-conditional makes the result null, not an exception, when the client has no
            // BaseUrl configured; otherwise it is the Uri's string form.
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString() ?? null;
        }

        /// <summary>
        /// Read-only and set once in the constructor, so every method on this instance sends
        /// through the same RestClient and its options.
        /// </summary>
        public ApiClient.Client.ApiClient ApiClient { get; }

        /// <summary>
        /// Sends DELETE /LiveTv/ChannelMappingOptions with ProviderId in the query string, and
        /// returns the raw response with the body deserialized into object.
        /// </summary>
        public async Task<RestResponse<object>> DeleteLivetvChannelmappingoptions(string providerId)
        {
            // Rejects a null providerId before any network work, so a bad call throws ApiException
            // at once instead of sending a request with no ProviderId. An empty string is not null
            // and passes this check.
            if (providerId == null)
                throw new ApiException("Missing required parameter 'providerId' when calling LiveTvServiceApi->DeleteLivetvChannelmappingoptions");

            var httpRequest = new RestRequest("/LiveTv/ChannelMappingOptions", Method.Delete);
            // The guard above has already ruled out null here, so ProviderId is always present on
            // this request.
            if (providerId != null) httpRequest.AddQueryParameter("ProviderId", this.ApiClient.ParameterToString((providerId))); // query parameter
            
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context, which avoids deadlocks when a UI or legacy caller blocks on
            // the task.
            var response = await ApiClient.RestClient.ExecuteAsync<object>(httpRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Same shape as the mapping-options delete but against /LiveTv/ChannelMappings; providerId
        /// is required and goes in the query string.
        /// </summary>
        public async Task<RestResponse<object>> DeleteLivetvChannelmappings(string providerId)
        {
            if (providerId == null)
                throw new ApiException("Missing required parameter 'providerId' when calling LiveTvServiceApi->DeleteLivetvChannelmappings");

            var httpRequest = new RestRequest("/LiveTv/ChannelMappings", Method.Delete);
            if (providerId != null) httpRequest.AddQueryParameter("ProviderId", this.ApiClient.ParameterToString((providerId))); // query parameter
            
            var response = await ApiClient.RestClient.ExecuteAsync<object>(httpRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Unlike the delete methods around it, id is optional here: with a null id the DELETE is
        /// sent with no Id query parameter at all, and the server decides what that means.
        /// </summary>
        public async Task<RestResponse<object>> DeleteLivetvListingproviders(string id)
        {
            var httpRequest = new RestRequest("/LiveTv/ListingProviders", Method.Delete);
            if (id != null) httpRequest.AddQueryParameter("Id", this.ApiClient.ParameterToString((id))); // query parameter
            
            var response = await ApiClient.RestClient.ExecuteAsync<object>(httpRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Deletes one recording by putting the id into the URL path rather than the query string.
        /// </summary>
        public async Task<RestResponse<object>> DeleteLivetvRecordingsById(string id)
        {
            // This guard matters for a path parameter: without a value the {Id} placeholder in the
            // resource template would have nothing to fill it.
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->DeleteLivetvRecordingsById");

            var httpRequest = new RestRequest("/LiveTv/Recordings/{Id}", Method.Delete);
            // ParameterType.UrlSegment replaces the {Id} token in the resource path. For example,
            // an id of "123" turns the resource into /LiveTv/Recordings/123.
            if (id != null) httpRequest.AddParameter("Id", this.ApiClient.ParameterToString((id)), ParameterType.UrlSegment); // path parameter
            
            var response = await ApiClient.RestClient.ExecuteAsync<object>(httpRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Deletes one series timer. The id is required and fills the {Id} path segment, following
        /// the same pattern as the recording delete.
        /// </summary>
        public async Task<RestResponse<object>> DeleteLivetvSeriestimersById(string id)
        {
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->DeleteLivetvSeriestimersById");

            // The template token {Id} must match the name given to AddParameter below, or the
            // segment is not substituted.
            var httpRequest = new RestRequest("/LiveTv/SeriesTimers/{Id}", Method.Delete);
            if (id != null) httpRequest.AddParameter("Id", this.ApiClient.ParameterToString((id)), ParameterType.UrlSegment); // path parameter
            
            var response = await ApiClient.RestClient.ExecuteAsync<object>(httpRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Deletes one timer by id through the /LiveTv/Timers/{Id} path; a null id throws
        /// ApiException before any request is built.
        /// </summary>
        public async Task<RestResponse<object>> DeleteLivetvTimersById(string id)
        {
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->DeleteLivetvTimersById");

            var httpRequest = new RestRequest("/LiveTv/Timers/{Id}", Method.Delete);
            if (id != null) httpRequest.AddParameter("Id", this.ApiClient.ParameterToString((id)), ParameterType.UrlSegment); // path parameter
            
            var response = await ApiClient.RestClient.ExecuteAsync<object>(httpRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Like the listing-provider delete, id is optional and sent as a query parameter only when
        /// non-null, so a null id sends a bare DELETE /LiveTv/TunerHosts.
        /// </summary>
        public async Task<RestResponse<object>> DeleteLivetvTunerhosts(string id)
        {
            var httpRequest = new RestRequest("/LiveTv/TunerHosts", Method.Delete);
            if (id != null) httpRequest.AddQueryParameter("Id", this.ApiClient.ParameterToString((id))); // query parameter
            
            var response = await ApiClient.RestClient.ExecuteAsync<object>(httpRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Takes no arguments and is the only method here besides the channel query that
        /// deserializes into a typed model; if the call fails, the response's Data may be unset, so
        /// check the response before using it.
        /// </summary>
        public async Task<RestResponse<ApiAvailableRecordingOptions>> GetLivetvAvailablerecordingoptions()
        {
        
            var httpRequest = new RestRequest("/LiveTv/AvailableRecordingOptions", Method.Get);
            
            var response = await ApiClient.RestClient.ExecuteAsync<ApiAvailableRecordingOptions>(httpRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Reads the mapping options for one provider with GET and a required ProviderId query
        /// parameter; the body comes back as an untyped object, so callers that need structure read
        /// the raw Content.
        /// </summary>
        public async Task<RestResponse<object>> GetLivetvChannelmappingoptions(string providerId)
        {
            if (providerId == null)
                throw new ApiException("Missing required parameter 'providerId' when calling LiveTvServiceApi->GetLivetvChannelmappingoptions");

            var httpRequest = new RestRequest("/LiveTv/ChannelMappingOptions", Method.Get);
            if (providerId != null) httpRequest.AddQueryParameter("ProviderId", this.ApiClient.ParameterToString((providerId))); // query parameter
            
            var response = await ApiClient.RestClient.ExecuteAsync<object>(httpRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Reads the current channel mappings for one provider. Its path and parameter match
        /// DeleteLivetvChannelmappings, but it uses GET.
        /// </summary>
        public async Task<RestResponse<object>> GetLivetvChannelmappings(string providerId)
        {
            if (providerId == null)
                throw new ApiException("Missing required parameter 'providerId' when calling LiveTvServiceApi->GetLivetvChannelmappings");

            var httpRequest = new RestRequest("/LiveTv/ChannelMappings", Method.Get);
            if (providerId != null) httpRequest.AddQueryParameter("ProviderId", this.ApiClient.ParameterToString((providerId))); // query parameter
            
            var response = await ApiClient.RestClient.ExecuteAsync<object>(httpRequest).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Queries live TV channels with one required channel type and a long list of optional
        /// filters, returning a paged item result. Many neighbouring parameters share a type
        /// (bool?, string, int?), so a positional call can put a value in the wrong slot without
        /// any compile error; named arguments keep calls correct when this signature changes.
        /// </summary>
        public async Task<RestResponse<QueryResultBaseItemDto>> GetLivetvChannels(LiveTvChannelType type, bool? isLiked, bool? isDisliked, bool? enableFavoriteSorting, bool? addCurrentProgram, string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
        
            var httpRequest = new RestRequest("/LiveTv/Channels", Method.Get);
            // Type is the only argument sent without a null check, because a non-nullable enum
            // always has a value; it is therefore on every channel request.
            httpRequest.AddQueryParameter("Type", this.ApiClient.ParameterToString((type))); // query parameter
            // Each optional filter is added only when it has a value, so unset filters are left
            // out of the query entirely rather than sent as empty. For example, isLiked null adds
            // no IsLiked key, while isLiked false adds the key with a false value.
            if (isLiked != null) httpRequest.AddQueryParameter("IsLiked", this.ApiClient.ParameterToString((isLiked))); // query parameter
            if (isDisliked != null) httpRequest.AddQueryParameter("IsDisliked", this.ApiClient.ParameterToString((isDisliked))); // query parameter
            if (enableFavoriteSorting != null) httpRequest.AddQueryParameter("EnableFavoriteSorting", this.ApiClient.ParameterToString((enableFavoriteSorting))); // query parameter
            if (addCurrentProgram != null) httpRequest.AddQueryParameter("AddCurrentProgram", this.ApiClient.ParameterToString((addCurrentProgram))); // query parameter
            if (artistType != null) httpRequest.AddQueryParameter("ArtistType", this.ApiClient.ParameterToString((artistType))); // query parameter
            if (maxOfficialRating != null) httpRequest.AddQueryParameter("MaxOfficialRating", this.ApiClient.ParameterToString((maxOfficialRating))); // query parameter
            if (hasThemeSong != null) httpRequest.AddQueryParameter("HasThemeSong", this.ApiClient.ParameterToString((hasThemeSong))); // query parameter
            if (hasThemeVideo != null) httpRequest.AddQueryParameter("HasThemeVideo", this.ApiClient.ParameterToString((hasThemeVideo))); // query parameter
            if (hasSubtitles != null) httpRequest.AddQueryParameter("HasSubtitles", this.ApiClient.ParameterToString((hasSubtitles))); // query parameter
            if (hasSpecialFeature != null) httpRequest.AddQueryParameter("HasSpecialFeature", this.ApiClient.ParameterToString((hasSpecialFeature))); // query parameter
            if (hasTrailer != null) httpRequest.AddQueryParameter("HasTrailer", this.ApiClient.ParameterToString((hasTrailer))); // query parameter
            if (adjacentTo != null) httpRequest.AddQueryParameter("AdjacentTo", this.ApiClient.ParameterToString((adjacentTo))); // query parameter
            // Numeric filters follow the same rule, so 0 is a real value and is sent; only null
            // leaves MinIndexNumber out.
            if (minIndexNumber != null) httpRequest.AddQueryParameter("MinIndexNumber", this.ApiClient.ParameterToString((minIndexNumber))); // query parameter
            // The date bounds are plain strings passed through unchanged, so this method does not
            // validate or convert their format; the caller must supply text the server accepts.
            if (minStartDate != null) httpRequest.AddQueryParameter("MinStartDate", this.ApiClient.ParameterToString((minStartDate))); // query parameter
            if (maxStartDate != null) httpRequest.AddQueryParameter("MaxStartDate", this.ApiClient.ParameterToString((maxStartDate))); // query parameter
            if (minEndDate != null) httpRequest.AddQueryParameter("MinEndDate", this.ApiClient.ParameterToString((minEndDate))); // query parameter
            if (maxEndDate != null) httpRequest.AddQueryParameter("MaxEndDate", this.ApiClient.ParameterToString((maxEndDate))); // query parameter
            if (minPlayers != null) httpRequest.AddQueryParameter("MinPlayers", this.ApiClient.ParameterToString((minPlayers))); // query parameter
            if (maxPlayers != null) httpRequest.AddQueryParameter("MaxPlayers", this.ApiClient.ParameterToString((maxPlayers))); // query parameter
            if (parentIndexNumber != null) httpRequest.AddQueryParameter("ParentIndexNumber", this.ApiClient.ParameterToString((parentIndexNumber))); // query parameter
            if (hasParentalRating != null) httpRequest.AddQueryParameter("HasParentalRating", this.ApiClient.ParameterToString((hasParentalRating))); // query parameter
            if (isHD != null) httpRequest.AddQueryParameter("IsHD", this.ApiClient.ParameterToString((isHD))); // query parameter
            if (isUnaired != null) httpRequest.AddQueryParameter("IsUnaired", this.ApiClient.ParameterToString((isUnaired))); // query parameter
            // Rating minimums are doubles; like the other nullable values, they go through
            // ParameterToString, which decides their text form.
            if (minCommunityRating != null) httpRequest.AddQueryParameter("MinCommunityRating", this.ApiClient.ParameterToString((minCommunityRating))); // query parameter
            if (minCriticRating != null) httpRequest.AddQueryParameter("MinCriticRating", this.ApiClient.ParameterToString((minCriticRating))); // query parameter
            if (airedDuringSeason != null) httpRequest.AddQueryParameter("AiredDuringSeason", this.ApiClient.ParameterToString((airedDuringSeason))); // query parameter
            if (minPremiereDate != null) httpRequest.AddQueryParameter("MinPremiereDate", this.ApiClient.ParameterToString((minPremiereDate))); // query parameter
            if (minDateLastSaved != null) httpRequest.AddQueryParameter("MinDateLastSaved", this.ApiClient.ParameterToString((minDateLastSaved))); // query parameter
            if (minDateLastSavedForUser != null) httpRequest.AddQueryParameter("MinDateLastSavedForUser", this.ApiClient.ParameterToString((minDateLastSavedForUser))); // query parameter
            if (maxPremiereDate != null) httpRequest.AddQueryParameter("MaxPremiereDate", this.ApiClient.ParameterToString((maxPremiereDate))); // query parameter
            if (hasOverview != null) httpRequest.AddQueryParameter("HasOverview", this.ApiClient.ParameterToString((hasOverview))); // query parameter
            if (hasImdbId != null) httpRequest.AddQueryParameter("HasImdbId", this.ApiClient.ParameterToString((hasImdbId))); // query parameter
            if (hasTmdbId != null) httpRequest.AddQueryParameter("HasTmdbId", this.ApiClient.ParameterToString((hasTmdbId))); // query parameter
            if (hasTvdbId != null) httpRequest.AddQueryParameter("HasTvdbId", this.ApiClient.ParameterToString((hasTvdbId))); // query parameter
            // List-like filters such as ExcludeItemIds are a single string each, so callers join
            // multiple values themselves before passing them in.
            if (excludeItemIds != null) httpRequest.AddQueryParameter("ExcludeItemIds", this.ApiClient.ParameterToString((excludeItemIds))); // query parameter
            // StartIndex and Limit together page the result. Supply both to walk through the
            // channels in fixed-size pages, and keep SortBy and SortOrder fixed between pages so
            // the pages line up.
            if (startIndex != null) httpRequest.AddQueryParameter("StartIndex", this.ApiClient.ParameterToString((startIndex))); // query parameter
            if (limit != null) httpRequest.AddQueryParameter("Limit", this.ApiClient.ParameterToString((limit))); // query parameter
            if (recursive != null) httpRequest.AddQueryParameter("Recursive", this.ApiClient.ParameterToString((recursive))); // query parameter
            if (searchTerm != null) httpRequest.AddQueryParameter("SearchTerm", this.ApiClient.ParameterToString((searchTerm))); // query parameter
            if (sortOrder != null) httpRequest.AddQueryParameter("SortOrder", this.ApiClient.ParameterToString((sortOrder))); // query parameter
            if (parentId != null) httpRequest.AddQueryParameter("ParentId", this.ApiClient.ParameterToString((parentId))); // query parameter
            // Fields, like the other name lists, is sent unchanged; this method does not check
            // which names are valid.
            if (fields != null) httpRequest.AddQueryParameter("Fields", this.ApiClient.ParameterToString((fields))); // query parameter
            if (excludeItemTypes != null) httpRequest.AddQueryParameter("ExcludeItemTypes", this.ApiClient.ParameterToString((excludeItemTypes))); // query parameter
            if (includeItemTypes != null) httpRequest.AddQueryParameter("IncludeItemTypes", this.ApiClient.ParameterToString((includeItemTypes))); // query parameter
            if (anyProviderIdEquals != null) httpRequest.AddQueryParameter("AnyProviderIdEquals", this.ApiClient.ParameterToString((anyProviderIdEquals))); // query parameter
            if (filters != null) httpRequest.AddQueryParameter("Filters", this.ApiClient.ParameterToString((filters))); // query parameter
            if (isFavorite != null) httpRequest.AddQueryParameter("IsFavorite", this.ApiClient.ParameterToString((isFavorite))); // query parameter
            if (isMovie != null) httpRequest.AddQueryParameter("IsMovie", this.ApiClient.ParameterToString((isMovie))); // query parameter
            if (isSeries != null) httpRequest.AddQueryParameter("IsSeries", this.ApiClient.ParameterToString((isSeries))); // query parameter
            if (isFolder != null) httpRequest.AddQueryParameter("IsFolder", this.ApiClient.ParameterToString((isFolder))); // query parameter
            if (isNews != null) httpRequest.AddQueryParameter("IsNews", this.ApiClient.ParameterToString((isNews))); // query parameter
            if (isKids != null) httpRequest.AddQueryParameter("IsKids", this.ApiClient.ParameterToString((isKids))); // query parameter
            if (isSports != null) httpRequest.AddQueryParameter("IsSports", this.ApiClient.ParameterToString((isSports))); // query parameter
            if (isNew != null) httpRequest.AddQueryParameter("IsNew", this.ApiClient.ParameterToString((isNew))); // query parameter
            if (isPremiere != null) httpRequest.AddQueryParameter("IsPremiere", this.ApiClient.ParameterToString((isPremiere))); // query parameter
            if (isNewOrPremiere != null) httpRequest.AddQueryParameter("IsNewOrPremiere", this.ApiClient.ParameterToString((isNewOrPremiere))); // query parameter
            if (isRepeat != null) httpRequest.AddQueryParameter("IsRepeat", this.ApiClient.ParameterToString((isRepeat))); // query parameter
            if (projectToMedia != null) httpRequest.AddQueryParameter("ProjectToMedia", this.ApiClient.ParameterToString((projectToMedia))); // query parameter
            if (mediaTypes != null) httpRequest.AddQueryParameter("MediaTypes", this.ApiClient.ParameterToString((mediaTypes))); // query parameter
            if (imageTypes != null) httpRequest.AddQueryParameter("ImageTypes", this.ApiClient.ParameterToString((imageTypes))); // query parameter
            if (sortBy != null) httpRequest.AddQueryParameter("SortBy", this.ApiClient.ParameterToString((sortBy))); // query parameter
            if (isPlayed != null) httpRequest.AddQueryParameter("IsPlayed", this.ApiClient.ParameterToString((isPlayed))); // query parameter
            if (genres != null) httpRequest.AddQueryParameter("Genres", this.ApiClient.ParameterToString((genres))); // query parameter
            if (officialRatings != null) httpRequest.AddQueryParameter("OfficialRatings", this.ApiClient.ParameterToString((officialRatings))); // query parameter
            if (tags != null) httpRequest.AddQueryParameter("Tags", this.ApiClient.ParameterToString((tags))); // query parameter
            if (excludeTags != null) httpRequest.AddQueryParameter("ExcludeTags", this.ApiClient.ParameterToString((excludeTags))); // query parameter
            if (years != null) httpRequest.AddQueryParameter("Years", this.ApiClient.ParameterToString((years))); // query parameter
            // EnableImages, ImageTypeLimit and EnableImageTypes shape how much image data comes
            // back with each item rather than which items match.
            if (enableImages != null) httpRequest.AddQueryParameter("EnableImages", this.ApiClient.ParameterToString((enableImages))); // query parameter
            if (enableUserData != null) httpRequest.AddQueryParameter("EnableUserData", this.ApiClient.ParameterToString((enableUserData))); // query parameter
            if (imageTypeLimit != null) httpRequest.AddQueryParameter("ImageTypeLimit", this.ApiClient.ParameterToString((imageTypeLimit))); // query parameter
            if (enableImageTypes != null) httpRequest.AddQueryParameter("EnableImageTypes", this.ApiClient.ParameterToString((enableImageTypes))); // query parameter
            if (person != null) httpRequest.AddQueryParameter("Person", this.ApiClient.ParameterToString((person))); // query parameter
            if (personIds != null) httpRequest.AddQueryParameter("PersonIds", this.ApiClient.ParameterToString((personIds))); // query parameter
            if (personTypes != null) httpRequest.AddQueryParameter("PersonTypes", this.ApiClient.ParameterToString((personTypes))); // query parameter
            if (studios != null) httpRequest.AddQueryParameter("Studios", this.ApiClient.ParameterToString((studios))); // query parameter
            if (studioIds != null) httpRequest.AddQueryParameter("StudioIds", this.ApiClient.ParameterToString((studioIds))); // query parameter
            if (artists != null) httpRequest.AddQueryParameter("Artists", this.ApiClient.ParameterToString((artists))); // query parameter
            if (artistIds != null) httpRequest.AddQueryParameter("ArtistIds", this.ApiClient.ParameterToString((artistIds))); // query parameter
            if (albums != null) httpRequest.AddQueryParameter("Albums", this.ApiClient.ParameterToString((albums))); // query parameter
            if (ids != null) httpRequest.AddQueryParameter("Ids", this.ApiClient.ParameterToString((ids))); // query parameter
            if (videoTypes != null) httpRequest.AddQueryParameter("VideoTypes", this.ApiClient.ParameterToString((videoTypes))); // query parameter
            if (containers != null) httpRequest.AddQueryParameter("Containers", this.ApiClient.ParameterToString((containers))); // query parameter
            if (audioCodecs != null) httpRequest.AddQueryParameter("AudioCodecs", this.ApiClient.ParameterToString((audioCodecs))); // query parameter
            if (audioLayouts != null) httpRequest.AddQueryParameter("AudioLayouts", this.ApiClient.ParameterToString((audioLayouts))); // query parameter
            if (videoCodecs != null) httpRequest.AddQueryParameter("VideoCodecs", this.ApiClient.ParameterToString((videoCodecs))); // query parameter
            if (extendedVideoTypes != null) httpRequest.AddQueryParameter("ExtendedVideoTypes", this.ApiClient.ParameterToString((extendedVideoTypes))); // query parameter
            if (subtitleCodecs != null) httpRequest.AddQueryParameter("SubtitleCodecs", this.ApiClient.ParameterToString((subtitleCodecs))); // query parameter
            if (path != null) httpRequest.AddQueryParameter("Path", this.ApiClient.ParameterToString((path))); // query parameter
            // UserId is optional on this endpoint; when it is null no UserId is sent, so
            // user-specific filters such as IsFavorite or IsPlayed have no user given on this
            // request.
            if (userId != null) httpRequest.AddQueryParameter("UserId", this.ApiClient.ParameterToString((userId))); // query parameter
            if (minOfficialRating != null) httpRequest.AddQueryParameter("MinOfficialRating", this.ApiClient.ParameterToString((minOfficialRating))); // query parameter
            if (isLocked != null) httpRequest.AddQueryParameter("IsLocked", this.ApiClient.ParameterToString((isLocked))); // query parameter
            if (isPlaceHolder != null) httpRequest.AddQueryParameter("IsPlaceHolder", this.ApiClient.ParameterToString((isPlaceHolder))); // query parameter
            if (hasOfficialRating != null) httpRequest.AddQueryParameter("HasOfficialRating", this.ApiClient.ParameterToString((hasOfficialRating))); // query parameter
            if (groupItemsIntoCollections != null) httpRequest.AddQueryParameter("GroupItemsIntoCollections", this.ApiClient.ParameterToString((groupItemsIntoCollections))); // query parameter
            if (is3D != null) httpRequest.AddQueryParameter("Is3D", this.ApiClient.ParameterToString((is3D))); // query parameter
            if (seriesStatus != null) httpRequest.AddQueryParameter("SeriesStatus", this.ApiClient.ParameterToString((seriesStatus))); // query parameter
            // The StartsWithOrGreater, NameStartsWith and NameLessThan values are name-range
            // filters and are sent as given, with no checks here on case or ordering between them.
            if (nameStartsWithOrGreater != null) httpRequest.AddQueryParameter("NameStartsWithOrGreater", this.ApiClient.ParameterToString((nameStartsWithOrGreater))); // query parameter
            if (artistStartsWithOrGreater != null) httpRequest.AddQueryParameter("ArtistStartsWithOrGreater", this.ApiClient.ParameterToString((artistStartsWithOrGreater))); // query parameter
            if (albumArtistStartsWithOrGreater != null) httpRequest.AddQueryParameter("AlbumArtistStartsWithOrGreater", this.ApiClient.ParameterToString((albumArtistStartsWithOrGreater))); // query parameter
            if (nameStartsWith != null) httpRequest.AddQueryParameter("NameStartsWith", this.ApiClient.ParameterToString((nameStartsWith))); // query parameter
            if (nameLessThan != null) httpRequest.AddQueryParameter("NameLessThan", this.ApiClient.ParameterToString((nameLessThan))); // query parameter
            
            // The body is deserialized into QueryResultBaseItemDto. As with every method here,
            // HTTP errors are not turned into exceptions by this code, so check the response
            // status before trusting Data.
            var response = await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(httpRequest).ConfigureAwait(false);
            return response;
        }
    }
}
