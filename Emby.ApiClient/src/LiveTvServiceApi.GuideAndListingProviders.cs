/*
 * Wraps a group of live TV HTTP endpoints as asynchronous GET calls. Each method builds a
 * RestRequest for a fixed relative route, copies any supplied arguments into query parameters
 * through ApiClient.ParameterToString, and sends the request with the RestClient held by the
 * class's ApiClient member. Optional arguments default to null and are left out of the query
 * entirely, so the server sees only the filters a caller actually set. Every method hands back the
 * RestResponse with its typed Data for the caller to inspect, and no method checks the status
 * itself. The methods share no state beyond that client, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    public partial class LiveTvServiceApi : IApiAccessor
    {
        /// <summary>
        /// Builds the query for the electronic program guide route from one required channel type
        /// plus a long list of optional filters, then deserializes the body as
        /// QueryResultApiEpgRow. For example, GetLivetvEPG(t, startIndex: 40, limit: 20) produces a
        /// request carrying only the Type, StartIndex and Limit entries, and every other filter
        /// stays absent because its argument is still null.
        /// </summary>
        public async Task<RestResponse<QueryResultApiEpgRow>> GetLivetvEPG (LiveTvChannelType type, bool? isLiked = null, bool? isDisliked = null, bool? enableFavoriteSorting = null, bool? addCurrentProgram = null, string channelIds = null, string artistType = null, string maxOfficialRating = null, bool? hasThemeSong = null, bool? hasThemeVideo = null, bool? hasSubtitles = null, bool? hasSpecialFeature = null, bool? hasTrailer = null, string adjacentTo = null, Int32? minIndexNumber = null, string minStartDate = null, string maxStartDate = null, string minEndDate = null, string maxEndDate = null, Int32? minPlayers = null, Int32? maxPlayers = null, Int32? parentIndexNumber = null, bool? hasParentalRating = null, bool? isHD = null, bool? isUnaired = null, Double? minCommunityRating = null, Double? minCriticRating = null, Int32? airedDuringSeason = null, string minPremiereDate = null, string minDateLastSaved = null, string minDateLastSavedForUser = null, string maxPremiereDate = null, bool? hasOverview = null, bool? hasImdbId = null, bool? hasTmdbId = null, bool? hasTvdbId = null, string excludeItemIds = null, Int32? startIndex = null, Int32? limit = null, bool? recursive = null, string searchTerm = null, string sortOrder = null, string parentId = null, string fields = null, string excludeItemTypes = null, string includeItemTypes = null, string anyProviderIdEquals = null, string filters = null, bool? isFavorite = null, bool? isMovie = null, bool? isSeries = null, bool? isFolder = null, bool? isNews = null, bool? isKids = null, bool? isSports = null, bool? isNew = null, bool? isPremiere = null, bool? isNewOrPremiere = null, bool? isRepeat = null, bool? projectToMedia = null, string mediaTypes = null, string imageTypes = null, string sortBy = null, bool? isPlayed = null, string genres = null, string officialRatings = null, string tags = null, string excludeTags = null, string years = null, bool? enableImages = null, bool? enableUserData = null, Int32? imageTypeLimit = null, string enableImageTypes = null, string person = null, string personIds = null, string personTypes = null, string studios = null, string studioIds = null, string artists = null, string artistIds = null, string albums = null, string ids = null, string videoTypes = null, string containers = null, string audioCodecs = null, string audioLayouts = null, string videoCodecs = null, string extendedVideoTypes = null, string subtitleCodecs = null, string path = null, string userId = null, string minOfficialRating = null, bool? isLocked = null, bool? isPlaceHolder = null, bool? hasOfficialRating = null, bool? groupItemsIntoCollections = null, bool? is3D = null, string seriesStatus = null, string nameStartsWithOrGreater = null, string artistStartsWithOrGreater = null, string albumArtistStartsWithOrGreater = null, string nameStartsWith = null, string nameLessThan = null)
        {
             

            // The route is relative, so the final URL depends on the base address configured on
            // ApiClient.RestClient and not on anything in this method.
            var request = new RestRequest("/LiveTv/EPG", Method.Get);
            // Type is the only entry added without a null check, because the enum parameter cannot
            // be null and has no default, so every EPG request carries it.
            request.AddQueryParameter("Type", ApiClient.ParameterToString(type));  // enum query parameter
            // From here on, each optional argument is guarded the same way: only null omits it. A
            // false bool or a zero number is not null, so it is still sent as an explicit filter
            // value, which the server may treat differently from leaving it out.
            if (isLiked != null) request.AddQueryParameter("IsLiked", ApiClient.ParameterToString(isLiked)); // primitive type
            if (isDisliked != null) request.AddQueryParameter("IsDisliked", ApiClient.ParameterToString(isDisliked)); // primitive type
            if (enableFavoriteSorting != null) request.AddQueryParameter("EnableFavoriteSorting", ApiClient.ParameterToString(enableFavoriteSorting)); // primitive type
            if (addCurrentProgram != null) request.AddQueryParameter("AddCurrentProgram", ApiClient.ParameterToString(addCurrentProgram)); // primitive type
            // ChannelIds is a single string, so a caller who wants several channels must pass them
            // already joined in whatever form the server accepts; nothing here splits, joins or
            // validates the list.
            if (channelIds != null) request.AddQueryParameter("ChannelIds", ApiClient.ParameterToString(channelIds)); // primitive type
            if (artistType != null) request.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType)); // primitive type
            if (maxOfficialRating != null) request.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating)); // primitive type
            if (hasThemeSong != null) request.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong)); // primitive type
            if (hasThemeVideo != null) request.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo)); // primitive type
            if (hasSubtitles != null) request.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles)); // primitive type
            if (hasSpecialFeature != null) request.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature)); // primitive type
            if (hasTrailer != null) request.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer)); // primitive type
            if (adjacentTo != null) request.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo)); // primitive type
            // The nullable numeric filters follow the same rule, so minIndexNumber: 0 adds
            // MinIndexNumber with the text ParameterToString produces for zero, while leaving it
            // null sends nothing.
            if (minIndexNumber != null) request.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber)); // primitive type
            // The date bounds are typed as strings, so the caller must supply the
            // already-formatted value; this method neither parses nor checks it, and an empty
            // string is still added because only null is skipped.
            if (minStartDate != null) request.AddQueryParameter("MinStartDate", ApiClient.ParameterToString(minStartDate)); // primitive type
            if (maxStartDate != null) request.AddQueryParameter("MaxStartDate", ApiClient.ParameterToString(maxStartDate)); // primitive type
            if (minEndDate != null) request.AddQueryParameter("MinEndDate", ApiClient.ParameterToString(minEndDate)); // primitive type
            if (maxEndDate != null) request.AddQueryParameter("MaxEndDate", ApiClient.ParameterToString(maxEndDate)); // primitive type
            if (minPlayers != null) request.AddQueryParameter("MinPlayers", ApiClient.ParameterToString(minPlayers)); // primitive type
            if (maxPlayers != null) request.AddQueryParameter("MaxPlayers", ApiClient.ParameterToString(maxPlayers)); // primitive type
            if (parentIndexNumber != null) request.AddQueryParameter("ParentIndexNumber", ApiClient.ParameterToString(parentIndexNumber)); // primitive type
            if (hasParentalRating != null) request.AddQueryParameter("HasParentalRating", ApiClient.ParameterToString(hasParentalRating)); // primitive type
            if (isHD != null) request.AddQueryParameter("IsHD", ApiClient.ParameterToString(isHD)); // primitive type
            if (isUnaired != null) request.AddQueryParameter("IsUnaired", ApiClient.ParameterToString(isUnaired)); // primitive type
            // Rating thresholds are doubles, so their query text depends entirely on how
            // ParameterToString formats a Double.
            if (minCommunityRating != null) request.AddQueryParameter("MinCommunityRating", ApiClient.ParameterToString(minCommunityRating)); // primitive type
            if (minCriticRating != null) request.AddQueryParameter("MinCriticRating", ApiClient.ParameterToString(minCriticRating)); // primitive type
            if (airedDuringSeason != null) request.AddQueryParameter("AiredDuringSeason", ApiClient.ParameterToString(airedDuringSeason)); // primitive type
            if (minPremiereDate != null) request.AddQueryParameter("MinPremiereDate", ApiClient.ParameterToString(minPremiereDate)); // primitive type
            if (minDateLastSaved != null) request.AddQueryParameter("MinDateLastSaved", ApiClient.ParameterToString(minDateLastSaved)); // primitive type
            if (minDateLastSavedForUser != null) request.AddQueryParameter("MinDateLastSavedForUser", ApiClient.ParameterToString(minDateLastSavedForUser)); // primitive type
            if (maxPremiereDate != null) request.AddQueryParameter("MaxPremiereDate", ApiClient.ParameterToString(maxPremiereDate)); // primitive type
            if (hasOverview != null) request.AddQueryParameter("HasOverview", ApiClient.ParameterToString(hasOverview)); // primitive type
            if (hasImdbId != null) request.AddQueryParameter("HasImdbId", ApiClient.ParameterToString(hasImdbId)); // primitive type
            if (hasTmdbId != null) request.AddQueryParameter("HasTmdbId", ApiClient.ParameterToString(hasTmdbId)); // primitive type
            if (hasTvdbId != null) request.AddQueryParameter("HasTvdbId", ApiClient.ParameterToString(hasTvdbId)); // primitive type
            if (excludeItemIds != null) request.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds)); // primitive type
            // StartIndex and Limit page through the result: with startIndex 40 and limit 20, the
            // request asks for the window beginning at offset 40 and at most 20 rows. If both are
            // null, the server's own defaults apply.
            if (startIndex != null) request.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // primitive type
            if (limit != null) request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // primitive type
            if (recursive != null) request.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive)); // primitive type
            if (searchTerm != null) request.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm)); // primitive type
            if (sortOrder != null) request.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder)); // primitive type
            if (parentId != null) request.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId)); // primitive type
            // Fields is a string, like the many list-style filters that follow (types, genres,
            // tags, ids, codecs), so each of them is forwarded as one value exactly as the caller
            // composed it.
            if (fields != null) request.AddQueryParameter("Fields", ApiClient.ParameterToString(fields)); // primitive type
            
            // The include and exclude item-type filters are independent entries, and this method
            // does not reconcile them if a caller sets both to overlapping values.
            if (excludeItemTypes != null) request.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes)); // primitive type
            if (includeItemTypes != null) request.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes)); // primitive type
            if (anyProviderIdEquals != null) request.AddQueryParameter("AnyProviderIdEquals", ApiClient.ParameterToString(anyProviderIdEquals)); // primitive type
            if (filters != null) request.AddQueryParameter("Filters", ApiClient.ParameterToString(filters)); // primitive type
            if (isFavorite != null) request.AddQueryParameter("IsFavorite", ApiClient.ParameterToString(isFavorite)); // primitive type
            if (isMovie != null) request.AddQueryParameter("IsMovie", ApiClient.ParameterToString(isMovie)); // primitive type
            if (isSeries != null) request.AddQueryParameter("IsSeries", ApiClient.ParameterToString(isSeries)); // primitive type
            if (isFolder != null) request.AddQueryParameter("IsFolder", ApiClient.ParameterToString(isFolder)); // primitive type
            if (isNews != null) request.AddQueryParameter("IsNews", ApiClient.ParameterToString(isNews)); // primitive type
            if (isKids != null) request.AddQueryParameter("IsKids", ApiClient.ParameterToString(isKids)); // primitive type
            if (isSports != null) request.AddQueryParameter("IsSports", ApiClient.ParameterToString(isSports)); // primitive type
            if (isNew != null) request.AddQueryParameter("IsNew", ApiClient.ParameterToString(isNew)); // primitive type
            if (isPremiere != null) request.AddQueryParameter("IsPremiere", ApiClient.ParameterToString(isPremiere)); // primitive type
            if (isNewOrPremiere != null) request.AddQueryParameter("IsNewOrPremiere", ApiClient.ParameterToString(isNewOrPremiere)); // primitive type
            if (isRepeat != null) request.AddQueryParameter("IsRepeat", ApiClient.ParameterToString(isRepeat)); // primitive type
            if (projectToMedia != null) request.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia)); // primitive type
            if (mediaTypes != null) request.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes)); // primitive type
            if (imageTypes != null) request.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes)); // primitive type
            if (sortBy != null) request.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy)); // primitive type
            if (isPlayed != null) request.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed)); // primitive type
            if (genres != null) request.AddQueryParameter("Genres", ApiClient.ParameterToString(genres)); // primitive type
            if (officialRatings != null) request.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings)); // primitive type
            if (tags != null) request.AddQueryParameter("Tags", ApiClient.ParameterToString(tags)); // primitive type
            if (excludeTags != null) request.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags)); // primitive type
            if (years != null) request.AddQueryParameter("Years", ApiClient.ParameterToString(years)); // primitive type
            if (enableImages != null) request.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages)); // primitive type
            if (enableUserData != null) request.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData)); // primitive type
            if (imageTypeLimit != null) request.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit)); // primitive type
            if (enableImageTypes != null) request.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes)); // primitive type
            if (person != null) request.AddQueryParameter("Person", ApiClient.ParameterToString(person)); // primitive type
            if (personIds != null) request.AddQueryParameter("PersonIds", ApiClient.ParameterToString(personIds)); // primitive type
            if (personTypes != null) request.AddQueryParameter("PersonTypes", ApiClient.ParameterToString(personTypes)); // primitive type
            if (studios != null) request.AddQueryParameter("Studios", ApiClient.ParameterToString(studios)); // primitive type
            if (studioIds != null) request.AddQueryParameter("StudioIds", ApiClient.ParameterToString(studioIds)); // primitive type
            if (artists != null) request.AddQueryParameter("Artists", ApiClient.ParameterToString(artists)); // primitive type
            if (artistIds != null) request.AddQueryParameter("ArtistIds", ApiClient.ParameterToString(artistIds)); // primitive type
            if (albums != null) request.AddQueryParameter("Albums", ApiClient.ParameterToString(albums)); // primitive type
            if (ids != null) request.AddQueryParameter("Ids", ApiClient.ParameterToString(ids)); // primitive type
            if (videoTypes != null) request.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes)); // primitive type
            if (containers != null) request.AddQueryParameter("Containers", ApiClient.ParameterToString(containers)); // primitive type
            if (audioCodecs != null) request.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs)); // primitive type
            if (audioLayouts != null) request.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts)); // primitive type
            if (videoCodecs != null) request.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs)); // primitive type
            if (extendedVideoTypes != null) request.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes)); // primitive type
            if (subtitleCodecs != null) request.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs)); // primitive type
            if (path != null) request.AddQueryParameter("Path", ApiClient.ParameterToString(path)); // primitive type
            // UserId is optional here like every other filter except Type, so a request can be
            // sent without any user context at all.
            if (userId != null) request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // primitive type
            if (minOfficialRating != null) request.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating)); // primitive type
            if (isLocked != null) request.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked)); // primitive type
            if (isPlaceHolder != null) request.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder)); // primitive type
            if (hasOfficialRating != null) request.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating)); // primitive type
            if (groupItemsIntoCollections != null) request.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections)); // primitive type
            if (is3D != null) request.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D)); // primitive type
            if (seriesStatus != null) request.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus)); // primitive type
            if (nameStartsWithOrGreater != null) request.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater)); // primitive type
            if (artistStartsWithOrGreater != null) request.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater)); // primitive type
            if (albumArtistStartsWithOrGreater != null) request.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // primitive type
            if (nameStartsWith != null) request.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith)); // primitive type
            // The name-range filters are the last conditional entries, and the request is complete
            // once they have been considered. Adding a new filter means adding a parameter to the
            // signature and a matching guarded AddQueryParameter line above the execute call.
            if (nameLessThan != null) request.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan)); // primitive type
            
            // ExecuteAsync sends the request and tries to deserialize the body into
            // QueryResultApiEpgRow. The response, including its status and any error information
            // RestSharp recorded, is returned unchanged. ConfigureAwait(false) means the rest of
            // the method does not resume on the caller's captured synchronization context.
            return await this.ApiClient.RestClient.ExecuteAsync<QueryResultApiEpgRow>(request).ConfigureAwait(false);
        }
        /// <returns>BaseItemDto</returns>
        public async Task<RestResponse<BaseItemDto>> GetLivetvFolder ()
        {
             

            // No arguments are sent, so the result depends only on the route and on whatever
            // authentication the shared RestClient already carries.
            var request = new RestRequest("/LiveTv/Folder", Method.Get);
            
            // The body is deserialized as a single BaseItemDto, and the caller must check the
            // response before relying on Data.
            return await this.ApiClient.RestClient.ExecuteAsync<BaseItemDto>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches guide information from a fixed route with no query parameters and returns it as
        /// LiveTvGuideInfo.
        /// </summary>
        public async Task<RestResponse<LiveTvGuideInfo>> GetLivetvGuideinfo ()
        {
             

            // Like the other parameterless calls in this class, the request holds only the method
            // and the relative route.
            var request = new RestRequest("/LiveTv/GuideInfo", Method.Get);
            
            // Data is typed as LiveTvGuideInfo. Whether the call succeeded has to be read from the
            // returned response.
            return await this.ApiClient.RestClient.ExecuteAsync<LiveTvGuideInfo>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches general live TV information, deserialized as LiveTvLiveTvInfo, again with no
        /// query input.
        /// </summary>
        public async Task<RestResponse<LiveTvLiveTvInfo>> GetLivetvInfo ()
        {
             

            // The route is built the same way as in the guide-info call and differs only in its
            // path.
            var request = new RestRequest("/LiveTv/Info", Method.Get);
            
            return await this.ApiClient.RestClient.ExecuteAsync<LiveTvLiveTvInfo>(request).ConfigureAwait(false);
        }
        /// <param name="channelId">channelId</param>
        public async Task<RestResponse<List<LiveTvListingsProviderInfo>>> GetLivetvListingproviders (string channelId)
        {
            
            // verify the required parameter 'channelId' is set
            if (channelId == null) 
                throw new ApiException("Missing required parameter 'channelId' when calling LiveTvServiceApi->GetLivetvListingproviders");
            

            // When control reaches this line the guard above has already rejected null, so the
            // ChannelId entry that follows is always added.
            var request = new RestRequest("/LiveTv/ListingProviders", Method.Get);
            if (channelId != null) request.AddQueryParameter("ChannelId", ApiClient.ParameterToString(channelId)); // primitive type
            
            // The body is read as a list of LiveTvListingsProviderInfo. An empty list and a failed
            // call look different only through the response's status and error fields.
            return await this.ApiClient.RestClient.ExecuteAsync<List<LiveTvListingsProviderInfo>>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Lists the available listing provider types from a fixed sub-route of ListingProviders.
        /// No input is involved.
        /// </summary>
        public async Task<RestResponse<List<ApiListingProviderTypeInfo>>> GetLivetvListingprovidersAvailable ()
        {
             

            // The Available route sits under the same ListingProviders prefix as the
            // channel-scoped call above but takes no ChannelId.
            var request = new RestRequest("/LiveTv/ListingProviders/Available", Method.Get);
            
            return await this.ApiClient.RestClient.ExecuteAsync<List<ApiListingProviderTypeInfo>>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns a single LiveTvListingsProviderInfo from the Default route instead of a list, so
        /// Data is one object or null.
        /// </summary>
        public async Task<RestResponse<LiveTvListingsProviderInfo>> GetLivetvListingprovidersDefault ()
        {
             

            // No query parameters are attached, so every call to this method sends the identical
            // request.
            var request = new RestRequest("/LiveTv/ListingProviders/Default", Method.Get);
            
            return await this.ApiClient.RestClient.ExecuteAsync<LiveTvListingsProviderInfo>(request).ConfigureAwait(false);
        }
        /// <param name="id">id (optional)</param>
        /// <param name="type">type (optional)</param>
        /// <param name="location">location (optional)</param>
        /// <param name="country">country (optional)</param>
        public async Task<RestResponse<List<NameIdPair>>> GetLivetvListingprovidersLineups (string id = null, string type = null, string location = null, string country = null)
        {
             

            var request = new RestRequest("/LiveTv/ListingProviders/Lineups", Method.Get);
            // The same null-skipping rule applies: an omitted id leaves the server to choose its
            // own lookup.
            if (id != null) request.AddQueryParameter("Id", ApiClient.ParameterToString(id)); // primitive type
            // The Type entry here is a free string, unlike the enum Type sent by GetLivetvEPG, so
            // its value is forwarded unchecked.
            if (type != null) request.AddQueryParameter("Type", ApiClient.ParameterToString(type)); // primitive type
            if (location != null) request.AddQueryParameter("Location", ApiClient.ParameterToString(location)); // primitive type
            // Country is the last optional entry. With only location and country set, the request
            // carries just those two keys.
            if (country != null) request.AddQueryParameter("Country", ApiClient.ParameterToString(country)); // primitive type
            
            return await this.ApiClient.RestClient.ExecuteAsync<List<NameIdPair>>(request).ConfigureAwait(false);
        }
        /// <summary>
        /// Reads the countries route under the listing-provider prefix. The response is typed as
        /// object, so Data carries no specific shape and the caller has to interpret the body
        /// itself.
        /// </summary>
        public async Task<RestResponse<object>> GetLivetvListingprovidersSchedulesdirectCountries ()
        {
             

            var request = new RestRequest("/LiveTv/ListingProviders/SchedulesDirect/Countries", Method.Get);
            
            // Deserializing to object means no model binding takes place, so a caller who needs
            // structure should work from the response content.
            return await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
        /// <param name="startIndex">startIndex (optional)</param>
        /// <param name="limit">limit (optional)</param>
        /// <param name="sortBy">sortBy (optional)</param>
        /// <param name="sortOrder">sortOrder (optional)</param>
        public async Task<RestResponse<QueryResultChannelManagementInfo>> GetLivetvManageChannels (Int32? startIndex = null, Int32? limit = null, string sortBy = null, string sortOrder = null)
        {
             

            // Only the four paging and sorting arguments can reach this request, and any of them
            // may be null.
            var request = new RestRequest("/LiveTv/Manage/Channels", Method.Get);
            // A StartIndex of zero is still sent because only null is skipped, which makes an
            // explicit first page distinguishable from an unspecified one.
            if (startIndex != null) request.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // primitive type
            if (limit != null) request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // primitive type
            if (sortBy != null) request.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy)); // primitive type
            // SortOrder is sent only when it is given, so the server's default order applies
            // whenever it is left null.
            if (sortOrder != null) request.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder)); // primitive type
            
            // The body is deserialized as QueryResultChannelManagementInfo, and as with every
            // method here the caller receives the whole response and must check its status.
            return await this.ApiClient.RestClient.ExecuteAsync<QueryResultChannelManagementInfo>(request).ConfigureAwait(false);
        }
    }
}
