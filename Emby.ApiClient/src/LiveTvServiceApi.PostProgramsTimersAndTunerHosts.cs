using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;
using System;
using System.Threading.Tasks;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class LiveTvServiceApi : IApiAccessor
    {
        /// <summary>
        /// Gets programs
        /// </summary>
        /// <exception cref="ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="body">Query for the programs</param>
        /// <param name="channelIds">Used to filter by programs belonging to channels. Allows multiple, comma delimited. (optional)</param>
        /// <param name="artistType">Optional. Filter by artist type.</param>
        /// <param name="maxOfficialRating"> (optional)</param>
        /// <param name="hasThemeSong"> (optional)</param>
        /// <param name="hasThemeVideo"> (optional)</param>
        /// <param name="hasSubtitles"> (optional)</param>
        /// <param name="hasSpecialFeature"> (optional)</param>
        /// <param name="hasTrailer"> (optional)</param>
        /// <param name="adjacentTo"> (optional)</param>
        /// <param name="minIndexNumber"> (optional)</param>
        /// <param name="minStartDate"> (optional)</param>
        /// <param name="maxStartDate"> (optional)</param>
        /// <param name="minEndDate"> (optional)</param>
        /// <param name="maxEndDate"> (optional)</param>
        /// <param name="minPlayers"> (optional)</param>
        /// <param name="maxPlayers"> (optional)</param>
        /// <param name="parentIndexNumber"> (optional)</param>
        /// <param name="hasParentalRating"> (optional)</param>
        /// <param name="isHD"> (optional)</param>
        /// <param name="isUnaired"> (optional)</param>
        /// <param name="minCommunityRating"> (optional)</param>
        /// <param name="minCriticRating"> (optional)</param>
        /// <param name="airedDuringSeason"> (optional)</param>
        /// <param name="minPremiereDate"> (optional)</param>
        /// <param name="minDateLastSaved"> (optional)</param>
        /// <param name="minDateLastSavedForUser"> (optional)</param>
        /// <param name="maxPremiereDate"> (optional)</param>
        /// <param name="hasOverview"> (optional)</param>
        /// <param name="hasImdbId"> (optional)</param>
        /// <param name="hasTmdbId"> (optional)</param>
        /// <param name="hasTvdbId"> (optional)</param>
        /// <param name="excludeItemIds">Optional. The records with these identfiers will be excluded from the result.</param>
        /// <param name="startIndex">Optional. The record index to start at. All items with a lower index will be dropped from the results.</param>
        /// <param name="limit">Optional. The maximum number of records to return</param>
        /// <param name="recursive">When searching within folders, this determines whether or not the search will be recursive.</param>
        /// <param name="searchTerm"> (optional)</param>
        /// <param name="sortOrder"> (optional)</param>
        /// <param name="parentId">Specify this to localize the search to a specific item or folder. Omit to use the root.</param>
        /// <param name="fields">Optional. Specify additional fields of information to return in the output.</param>
        /// <param name="excludeItemTypes">Optional. Filter by items that are oftened not self contained (optional)</param>
        /// <param name="includeItemTypes"> (optional)</param>
        /// <param name="anyProviderIdEquals">Optional filter by items whose provider id has this value.</param>
        /// <param name="filters">Optional. Specify additional filters to apply.</param>
        /// <param name="isFavorite">Optional filter by items that are marked as favorite, or not.</param>
        /// <param name="isMovie">Optional filter by items that are movies, or not.</param>
        /// <param name="isSeries">Optional filter by items that are series, or not.</param>
        /// <param name="isFolder">Optional filter by items that are folders, or not.</param>
        /// <param name="isNews"> (optional)</param>
        /// <param name="isKids"> (optional)</param>
        /// <param name="isSports"> (optional)</param>
        /// <param name="isNew"> (optional)</param>
        /// <param name="isPremiere"> (optional)</param>
        /// <param name="isNewOrPremiere"> (optional)</param>
        /// <param name="isRepeat"> (optional)</param>
        /// <param name="projectToMedia"> (optional)</param>
        /// <param name="mediaTypes">Optional filter by MediaType. Allows multiple, comma delimited.</param>
        /// <param name="imageTypes">Optional. If specified, results will be filtered based on the presence of an image matching this type.</param>
        /// <param name="sortBy">Optional. Specify one or more sort orders, comma delimeted. Options: Album, AlbumArtist, Artist, Budget, CommunityRating, CriticRating, DateCreated, DatePlayed, PlayCount, PremiereDate, ProductionYear, SortName, Random, Revenue, Runtime (optional)</param>
        /// <param name="isPlayed"> (optional)</param>
        /// <param name="genres"> (optional)</param>
        /// <param name="officialRatings"> (optional)</param>
        /// <param name="tags"> (optional)</param>
        /// <param name="excludeTags"> (optional)</param>
        /// <param name="years"> (optional)</param>
        /// <param name="enableImages"> (optional)</param>
        /// <param name="enableUserData"> (optional)</param>
        /// <param name="imageTypeLimit"> (optional)</param>
        /// <param name="enableImageTypes"> (optional)</param>
        /// <param name="person"> (optional)</param>
        /// <param name="personIds"> (optional)</param>
        /// <param name="personTypes"> (optional)</param>
        /// <param name="studios"> (optional)</param>
        /// <param name="studioIds"> (optional)</param>
        /// <param name="artists"> (optional)</param>
        /// <param name="artistIds"> (optional)</param>
        /// <param name="albums"> (optional)</param>
        /// <param name="ids"> (optional)</param>
        /// <param name="videoTypes"> (optional)</param>
        /// <param name="containers"> (optional)</param>
        /// <param name="audioCodecs"> (optional)</param>
        /// <param name="audioLayouts"> (optional)</param>
        /// <param name="videoCodecs"> (optional)</param>
        /// <param name="extendedVideoTypes"> (optional)</param>
        /// <param name="subtitleCodecs"> (optional)</param>
        /// <param name="path"> (optional)</param>
        /// <param name="userId"> (optional)</param>
        /// <param name="minOfficialRating"> (optional)</param>
        /// <param name="isLocked"> (optional)</param>
        /// <param name="isPlaceHolder"> (optional)</param>
        /// <param name="hasOfficialRating"> (optional)</param>
        /// <param name="groupItemsIntoCollections"> (optional)</param>
        /// <param name="is3D"> (optional)</param>
        /// <param name="seriesStatus"> (optional)</param>
        /// <param name="nameStartsWithOrGreater"> (optional)</param>
        /// <param name="artistStartsWithOrGreater"> (optional)</param>
        /// <param name="albumArtistStartsWithOrGreater"> (optional)</param>
        /// <param name="nameStartsWith"> (optional)</param>
        /// <param name="nameLessThan"> (optional)</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvPrograms(ApiBaseItemsRequest body, string channelIds, string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            // verify the required parameter 'body' is set
            if (body == null)
                throw new ApiException("Missing required parameter 'body' when calling LiveTvServiceApi->PostLivetvPrograms");

            // The local is named path_ because the method already has a parameter called path,
            // which is sent as the Path query filter. Renaming either one would make them clash.
            var path_ = "/LiveTv/Programs";

            // Every live TV call here uses POST, deletes included. The server tells the actions
            // apart only by the route, such as the trailing /Delete segment, never by the HTTP
            // verb.
            var request = new RestRequest(path_, Method.Post);

            // A null argument leaves its key out of the query string entirely, so the server
            // applies no filter. An empty string is not null, so it is still sent, with an empty
            // value. Multi-valued filters such as this one are passed as one comma-delimited
            // string and are not split or checked here.
            if (channelIds != null) request.AddQueryParameter("ChannelIds", ApiClient.ParameterToString(channelIds)); // query parameter
            if (artistType != null) request.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType)); // query parameter
            if (maxOfficialRating != null) request.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating)); // query parameter
            if (hasThemeSong != null) request.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong)); // query parameter
            if (hasThemeVideo != null) request.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo)); // query parameter
            if (hasSubtitles != null) request.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles)); // query parameter
            if (hasSpecialFeature != null) request.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
            if (hasTrailer != null) request.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer)); // query parameter
            if (adjacentTo != null) request.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo)); // query parameter
            if (minIndexNumber != null) request.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber)); // query parameter
            // Date bounds are strings and are sent without any parsing or reformatting. The caller
            // must supply them in a form the server accepts.
            if (minStartDate != null) request.AddQueryParameter("MinStartDate", ApiClient.ParameterToString(minStartDate)); // query parameter
            if (maxStartDate != null) request.AddQueryParameter("MaxStartDate", ApiClient.ParameterToString(maxStartDate)); // query parameter
            if (minEndDate != null) request.AddQueryParameter("MinEndDate", ApiClient.ParameterToString(minEndDate)); // query parameter
            if (maxEndDate != null) request.AddQueryParameter("MaxEndDate", ApiClient.ParameterToString(maxEndDate)); // query parameter
            if (minPlayers != null) request.AddQueryParameter("MinPlayers", ApiClient.ParameterToString(minPlayers)); // query parameter
            if (maxPlayers != null) request.AddQueryParameter("MaxPlayers", ApiClient.ParameterToString(maxPlayers)); // query parameter
            if (parentIndexNumber != null) request.AddQueryParameter("ParentIndexNumber", ApiClient.ParameterToString(parentIndexNumber)); // query parameter
            if (hasParentalRating != null) request.AddQueryParameter("HasParentalRating", ApiClient.ParameterToString(hasParentalRating)); // query parameter
            if (isHD != null) request.AddQueryParameter("IsHD", ApiClient.ParameterToString(isHD)); // query parameter
            if (isUnaired != null) request.AddQueryParameter("IsUnaired", ApiClient.ParameterToString(isUnaired)); // query parameter
            // Rating bounds are doubles, so fractional minimums such as 6.5 can be sent.
            if (minCommunityRating != null) request.AddQueryParameter("MinCommunityRating", ApiClient.ParameterToString(minCommunityRating)); // query parameter
            if (minCriticRating != null) request.AddQueryParameter("MinCriticRating", ApiClient.ParameterToString(minCriticRating)); // query parameter
            if (airedDuringSeason != null) request.AddQueryParameter("AiredDuringSeason", ApiClient.ParameterToString(airedDuringSeason)); // query parameter
            if (minPremiereDate != null) request.AddQueryParameter("MinPremiereDate", ApiClient.ParameterToString(minPremiereDate)); // query parameter
            if (minDateLastSaved != null) request.AddQueryParameter("MinDateLastSaved", ApiClient.ParameterToString(minDateLastSaved)); // query parameter
            if (minDateLastSavedForUser != null) request.AddQueryParameter("MinDateLastSavedForUser", ApiClient.ParameterToString(minDateLastSavedForUser)); // query parameter
            if (maxPremiereDate != null) request.AddQueryParameter("MaxPremiereDate", ApiClient.ParameterToString(maxPremiereDate)); // query parameter
            if (hasOverview != null) request.AddQueryParameter("HasOverview", ApiClient.ParameterToString(hasOverview)); // query parameter
            if (hasImdbId != null) request.AddQueryParameter("HasImdbId", ApiClient.ParameterToString(hasImdbId)); // query parameter
            if (hasTmdbId != null) request.AddQueryParameter("HasTmdbId", ApiClient.ParameterToString(hasTmdbId)); // query parameter
            if (hasTvdbId != null) request.AddQueryParameter("HasTvdbId", ApiClient.ParameterToString(hasTvdbId)); // query parameter
            if (excludeItemIds != null) request.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds)); // query parameter
            // Together with Limit this gives paging. For example, StartIndex=20 and Limit=10 asks
            // for records 20 through 29, and records 0 through 19 are dropped.
            if (startIndex != null) request.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // query parameter
            if (limit != null) request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // query parameter
            if (recursive != null) request.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive)); // query parameter
            if (searchTerm != null) request.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm)); // query parameter
            if (sortOrder != null) request.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder)); // query parameter
            if (parentId != null) request.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId)); // query parameter
            if (fields != null) request.AddQueryParameter("Fields", ApiClient.ParameterToString(fields)); // query parameter
            if (excludeItemTypes != null) request.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes)); // query parameter
            if (includeItemTypes != null) request.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes)); // query parameter
            if (anyProviderIdEquals != null) request.AddQueryParameter("AnyProviderIdEquals", ApiClient.ParameterToString(anyProviderIdEquals)); // query parameter
            if (filters != null) request.AddQueryParameter("Filters", ApiClient.ParameterToString(filters)); // query parameter
            if (isFavorite != null) request.AddQueryParameter("IsFavorite", ApiClient.ParameterToString(isFavorite)); // query parameter
            if (isMovie != null) request.AddQueryParameter("IsMovie", ApiClient.ParameterToString(isMovie)); // query parameter
            if (isSeries != null) request.AddQueryParameter("IsSeries", ApiClient.ParameterToString(isSeries)); // query parameter
            if (isFolder != null) request.AddQueryParameter("IsFolder", ApiClient.ParameterToString(isFolder)); // query parameter
            if (isNews != null) request.AddQueryParameter("IsNews", ApiClient.ParameterToString(isNews)); // query parameter
            if (isKids != null) request.AddQueryParameter("IsKids", ApiClient.ParameterToString(isKids)); // query parameter
            if (isSports != null) request.AddQueryParameter("IsSports", ApiClient.ParameterToString(isSports)); // query parameter
            if (isNew != null) request.AddQueryParameter("IsNew", ApiClient.ParameterToString(isNew)); // query parameter
            if (isPremiere != null) request.AddQueryParameter("IsPremiere", ApiClient.ParameterToString(isPremiere)); // query parameter
            if (isNewOrPremiere != null) request.AddQueryParameter("IsNewOrPremiere", ApiClient.ParameterToString(isNewOrPremiere)); // query parameter
            if (isRepeat != null) request.AddQueryParameter("IsRepeat", ApiClient.ParameterToString(isRepeat)); // query parameter
            if (projectToMedia != null) request.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia)); // query parameter
            if (mediaTypes != null) request.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes)); // query parameter
            if (imageTypes != null) request.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes)); // query parameter
            if (sortBy != null) request.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy)); // query parameter
            if (isPlayed != null) request.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed)); // query parameter
            if (genres != null) request.AddQueryParameter("Genres", ApiClient.ParameterToString(genres)); // query parameter
            if (officialRatings != null) request.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings)); // query parameter
            if (tags != null) request.AddQueryParameter("Tags", ApiClient.ParameterToString(tags)); // query parameter
            if (excludeTags != null) request.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags)); // query parameter
            if (years != null) request.AddQueryParameter("Years", ApiClient.ParameterToString(years)); // query parameter
            if (enableImages != null) request.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages)); // query parameter
            if (enableUserData != null) request.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData)); // query parameter
            if (imageTypeLimit != null) request.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit)); // query parameter
            if (enableImageTypes != null) request.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes)); // query parameter
            if (person != null) request.AddQueryParameter("Person", ApiClient.ParameterToString(person)); // query parameter
            if (personIds != null) request.AddQueryParameter("PersonIds", ApiClient.ParameterToString(personIds)); // query parameter
            if (personTypes != null) request.AddQueryParameter("PersonTypes", ApiClient.ParameterToString(personTypes)); // query parameter
            if (studios != null) request.AddQueryParameter("Studios", ApiClient.ParameterToString(studios)); // query parameter
            if (studioIds != null) request.AddQueryParameter("StudioIds", ApiClient.ParameterToString(studioIds)); // query parameter
            if (artists != null) request.AddQueryParameter("Artists", ApiClient.ParameterToString(artists)); // query parameter
            if (artistIds != null) request.AddQueryParameter("ArtistIds", ApiClient.ParameterToString(artistIds)); // query parameter
            if (albums != null) request.AddQueryParameter("Albums", ApiClient.ParameterToString(albums)); // query parameter
            if (ids != null) request.AddQueryParameter("Ids", ApiClient.ParameterToString(ids)); // query parameter
            if (videoTypes != null) request.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes)); // query parameter
            if (containers != null) request.AddQueryParameter("Containers", ApiClient.ParameterToString(containers)); // query parameter
            if (audioCodecs != null) request.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs)); // query parameter
            if (audioLayouts != null) request.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts)); // query parameter
            if (videoCodecs != null) request.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs)); // query parameter
            if (extendedVideoTypes != null) request.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes)); // query parameter
            if (subtitleCodecs != null) request.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs)); // query parameter
            // This is the method parameter path, sent as a filter. It is not the request route,
            // which is held in path_.
            if (path != null) request.AddQueryParameter("Path", ApiClient.ParameterToString(path)); // query parameter
            if (userId != null) request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter
            if (minOfficialRating != null) request.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating)); // query parameter
            if (isLocked != null) request.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked)); // query parameter
            if (isPlaceHolder != null) request.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder)); // query parameter
            if (hasOfficialRating != null) request.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating)); // query parameter
            if (groupItemsIntoCollections != null) request.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections)); // query parameter
            if (is3D != null) request.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D)); // query parameter
            if (seriesStatus != null) request.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus)); // query parameter
            if (nameStartsWithOrGreater != null) request.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater)); // query parameter
            if (artistStartsWithOrGreater != null) request.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater)); // query parameter
            if (albumArtistStartsWithOrGreater != null) request.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // query parameter
            if (nameStartsWith != null) request.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith)); // query parameter
            if (nameLessThan != null) request.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan)); // query parameter

            // The earlier check throws on a null body, so at this point body is always set. The
            // model goes out as the JSON request body, in the same POST as all the query filters
            // added above.
            if (body != null) request.AddJsonBody(body); // http body (model) parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Deletes a live tv recording
        /// </summary>
        /// <exception cref="ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="id">Recording id</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvRecordingsByIdDelete(string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->PostLivetvRecordingsByIdDelete");

            // {Id} is a RestSharp placeholder. It is filled by the UrlSegment parameter named "Id"
            // added below, so the two names must match exactly.
            var path_ = "/LiveTv/Recordings/{Id}/Delete";

            var request = new RestRequest(path_, Method.Post);

            // The id goes into the route as a URL segment and not the query string. The null check
            // above means this branch always runs.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Creates a live tv series timer
        /// </summary>
        /// <exception cref="ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="body">SeriesTimerInfoDto to create</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvSeriestimers(LiveTvSeriesTimerInfo body)
        {
            // verify the required parameter 'body' is set
            if (body == null)
                throw new ApiException("Missing required parameter 'body' when calling LiveTvServiceApi->PostLivetvSeriestimers");

            // Creating a series timer posts to the collection route, which has no id segment. The
            // body alone describes the timer.
            var path_ = "/LiveTv/SeriesTimers";

            var request = new RestRequest(path_, Method.Post);

            // The null check above means the body is always attached here.
            if (body != null) request.AddJsonBody(body); // http body (model) parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Updates a live tv series timer
        /// </summary>
        /// <exception cref="ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="body">SeriesTimerInfoDto to update</param>
        /// <param name="id">Timer id</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvSeriestimersById(LiveTvSeriesTimerInfo body, string id)
        {
            // verify the required parameter 'body' is set
            if (body == null)
                throw new ApiException("Missing required parameter 'body' when calling LiveTvServiceApi->PostLivetvSeriestimersById");
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->PostLivetvSeriestimersById");

            // Updating a series timer uses the same collection route plus the {Id} segment. The id
            // in the route names the timer, and the body carries its new values.
            var path_ = "/LiveTv/SeriesTimers/{Id}";

            var request = new RestRequest(path_, Method.Post);

            // This must supply the "Id" segment named in the route template. Both id and body were
            // checked for null above, so both lines always run.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (body != null) request.AddJsonBody(body); // http body (model) parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Deletes a live tv series timer
        /// </summary>
        /// <exception cref="ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="id">Timer id</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvSeriestimersByIdDelete(string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->PostLivetvSeriestimersByIdDelete");

            // The /Delete suffix is what separates deleting a series timer from updating one,
            // since both are POSTs to the {Id} route.
            var path_ = "/LiveTv/SeriesTimers/{Id}/Delete";

            var request = new RestRequest(path_, Method.Post);

            // The null check above means the Id segment is always filled here.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Creates a live tv timer
        /// </summary>
        /// <exception cref="ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="body">TimerInfoDto to create</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvTimers(LiveTvTimerInfoDto body)
        {
            // verify the required parameter 'body' is set
            if (body == null)
                throw new ApiException("Missing required parameter 'body' when calling LiveTvServiceApi->PostLivetvTimers");

            // Creating a single timer posts to the collection route, which has no id segment.
            var path_ = "/LiveTv/Timers";

            var request = new RestRequest(path_, Method.Post);

            // The body is always non-null here, because of the check above.
            if (body != null) request.AddJsonBody(body); // http body (model) parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Updates a live tv timer
        /// </summary>
        /// <exception cref="ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="body">TimerInfoDto to update</param>
        /// <param name="id">Timer id</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvTimersById(LiveTvTimerInfoDto body, string id)
        {
            // verify the required parameter 'body' is set
            if (body == null)
                throw new ApiException("Missing required parameter 'body' when calling LiveTvServiceApi->PostLivetvTimersById");
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->PostLivetvTimersById");

            // Updating a single timer uses the {Id} segment, which is filled from id below. The
            // body carries the updated values.
            var path_ = "/LiveTv/Timers/{Id}";

            var request = new RestRequest(path_, Method.Post);

            // The segment name "Id" must match the {Id} placeholder in path_. Both arguments were
            // checked for null above.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (body != null) request.AddJsonBody(body); // http body (model) parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Deletes a live tv timer
        /// </summary>
        /// <exception cref="ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="id">Timer id</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvTimersByIdDelete(string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->PostLivetvTimersByIdDelete");

            // Deleting a single timer differs from updating it only by the /Delete suffix.
            var path_ = "/LiveTv/Timers/{Id}/Delete";

            var request = new RestRequest(path_, Method.Post);

            // The null check above means the Id segment is always filled.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Adds a tuner host
        /// </summary>
        /// <exception cref="ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="body">New tuner host.</param>
        /// <returns>TunerHostInfo</returns>
        public async Task<RestResponse<LiveTvTunerHostInfo>> PostLivetvTunerhosts(LiveTvTunerHostInfo body)
        {
            // verify the required parameter 'body' is set
            if (body == null)
                throw new ApiException("Missing required parameter 'body' when calling LiveTvServiceApi->PostLivetvTunerhosts");

            // Unlike the other calls, this one reads the response as a LiveTvTunerHostInfo, so the
            // caller gets back the host the server stored.
            var path_ = "/LiveTv/TunerHosts";

            var request = new RestRequest(path_, Method.Post);

            // The body is always non-null here, because of the check above.
            if (body != null) request.AddJsonBody(body); // http body (model) parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<LiveTvTunerHostInfo>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Deletes a tuner host
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvTunerhostsDelete(string id)
        {
            // Unlike the other deletes, this route has no {Id} segment, and the method does not
            // require id. A null id sends the POST with no Id at all.
            var path_ = "/LiveTv/TunerHosts/Delete";

            var request = new RestRequest(path_, Method.Post);

            // The tuner host id travels as a query parameter, not a path segment, so it is left
            // out when id is null.
            if (id != null) request.AddQueryParameter("Id", ApiClient.ParameterToString(id)); // query parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
    }
}
