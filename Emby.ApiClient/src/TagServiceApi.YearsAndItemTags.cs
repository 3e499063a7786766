using RestSharp;
using System;
using System.Threading.Tasks;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class TagServiceApi : IApiAccessor
    {
        
        /// <summary>
        /// Gets all years for library items
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="artistType">Optional filter by artist type. Allows multiple, comma delimited.</param>
        /// <param name="maxOfficialRating">Optional filter by maximum official rating (PG, PG-13, TV-MA, etc).</param>
        /// <param name="hasThemeSong">Optional filter by items with theme songs.</param>
        /// <param name="hasThemeVideo">Optional filter by items with theme videos.</param>
        /// <param name="hasSubtitles">Optional filter by items with subtitles.</param>
        /// <param name="hasSpecialFeature">Optional filter by items with special features.</param>
        /// <param name="hasTrailer">Optional filter by items with trailers.</param>
        /// <param name="adjacentTo">Optional. Return items that are siblings of a supplied item.</param>
        /// <param name="minIndexNumber">Optional filter by minimum index number.</param>
        /// <param name="minStartDate">Optional. The minimum premiere date. Format = ISO.</param>
        /// <param name="maxStartDate">Optional filter by maximum premiere date. Format = ISO.</param>
        /// <param name="minEndDate">Optional. The minimum premiere date. Format = ISO.</param>
        /// <param name="maxEndDate">Optional filter by maximum premiere date. Format = ISO.</param>
        /// <param name="minPlayers">Optional filter by minimum number of game players.</param>
        /// <param name="maxPlayers">Optional filter by maximum number of game players.</param>
        /// <param name="parentIndexNumber">Optional filter by parent index number.</param>
        /// <param name="hasParentalRating">Optional filter by items that have or do not have a parental rating.</param>
        /// <param name="isHD">Optional filter by items that are HD or not.</param>
        /// <param name="isUnaired">Optional filter by items that are unaired episodes or not.</param>
        /// <param name="minCommunityRating">Optional filter by minimum community rating.</param>
        /// <param name="minCriticRating">Optional filter by minimum critic rating.</param>
        /// <param name="airedDuringSeason">Gets all episodes that aired during a season, including specials.</param>
        /// <param name="minPremiereDate">Optional. The minimum premiere date. Format = ISO.</param>
        /// <param name="minDateLastSaved">Optional. The minimum last saved date. Format = ISO.</param>
        /// <param name="minDateLastSavedForUser">Optional. The minimum last saved date for the current user. Format = ISO.</param>
        /// <param name="maxPremiereDate">Optional. The maximum premiere date. Format = ISO.</param>
        /// <param name="hasOverview">Optional filter by items that have an overview or not.</param>
        /// <param name="hasImdbId">Optional filter by items that have an imdb id or not.</param>
        /// <param name="hasTmdbId">Optional filter by items that have an tmdb id or not.</param>
        /// <param name="hasTvdbId">Optional filter by items that have an tvdb id or not.</param>
        /// <param name="excludeItemIds">Optional. If specified, results will be filtered to exclude those containing the specified Id&#39;s. Allows multiple, comma delimited.</param>
        /// <param name="startIndex">Optional. The record index to start at. All items with a lower index will be dropped from the results.</param>
        /// <param name="limit">Optional. The maximum number of records to return</param>
        /// <param name="recursive">When searching within folders, this determines whether or not the search will be recursive. true/false</param>
        /// <param name="searchTerm">Optional. Search term.</param>
        /// <param name="sortOrder">Sort Order - Ascending,Descending</param>
        /// <param name="parentId">Specify this to localize the search to a specific item or folder. Omit to use the root</param>
        /// <param name="fields">Optional. Specify additional fields of information to return in the output. This allows multiple, comma delimeted. Options: Budget, Chapters, DateCreated, Genres, HomePageUrl, IndexOptions, MediaStreams, Overview, ParentId, Path, People, ProviderIds, PrimaryImageAspectRatio, Revenue, SortName, Studios, Taglines</param>
        /// <param name="excludeItemTypes">Optional. If specified, results will be filtered to exclude those of the specified type. Allows multiple, comma delimited.</param>
        /// <param name="includeItemTypes">Optional. If specified, results will be filtered based on item type. This allows multiple, comma delimited.</param>
        /// <param name="anyProviderIdEquals">Optional filter by items with the specified API. Format = ProviderName.Value.  Example: ProviderName.Value,ProviderName.Value.</param>
        /// <param name="filters">Optional. Specify additional filters to apply. This allows multiple, comma delimeted. Options: IsFolder, IsNotFolder, IsUnplayed, IsPlayed, IsFavorite, IsResumable, Likes, Dislikes, IsFavoriteOrLikes </param>
        /// <param name="isFavorite">Optional filter by items that are marked as favorite, or not.</param>
        /// <param name="isMovie">Optional filter for live tv movies.</param>
        /// <param name="isSeries">Optional filter for live tv series.</param>
        /// <param name="isFolder">Optional filter by items that are folders, or not.</param>
        /// <param name="isNews">Optional filter for live tv news.</param>
        /// <param name="isKids">Optional filter for live tv kids shows</param>
        /// <param name="isSports">Optional filter for live tv sports.</param>
        /// <param name="isNew">Optional filter for live tv new.</param>
        /// <param name="isPremiere">Optional filter for live tv premiere.</param>
        /// <param name="isNewOrPremiere">Optional filter for live tv new or premiere movies.</param>
        /// <param name="isRepeat">Optional filter for live tv repeat programs.</param>
        /// <param name="projectToMedia">Optional property to specify when projecting the return to a different media type.</param>
        /// <param name="mediaTypes">Optional filter by MediaType. Allows multiple, comma delimited.</param>
        /// <param name="imageTypes">Optional. If specified, results will be filtered based on those containing image types. This allows multiple, comma delimited.</param>
        /// <param name="sortBy">Optional. Specify one or more sort orders, comma delimeted. Options: Album, AlbumArtist, Artist, Budget, CommunityRating, CriticRating, DateCreated, DatePlayed, PlayCount, PremiereDate, ProductionYear, SortName, Random, Revenue, Runtime</param>
        /// <param name="isPlayed">Optional filter by items that are played, or not.</param>
        /// <param name="genres">Optional. If specified, results will be filtered based on genre. This allows multiple, pipe delimited.</param>
        /// <param name="officialRatings">Optional. If specified, results will be filtered based on OfficialRating. This allows multiple, pipe delimited.</param>
        /// <param name="tags">Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimited.</param>
        /// <param name="excludeTags">Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimited.</param>
        /// <param name="years">Optional. If specified, results will be filtered based on production year. This allows multiple, comma delimited.</param>
        /// <param name="enableImages">Optional, include image information in output</param>
        /// <param name="enableUserData">Optional, include user data</param>
        /// <param name="imageTypeLimit">Optional, the max number of images to return, per image type</param>
        /// <param name="enableImageTypes">Optional. The image types to include in the output.</param>
        /// <param name="person">Optional. If specified, results will be filtered to include only those containing the specified person.</param>
        /// <param name="personIds">Optional. If specified, results will be filtered to include only those containing the specified person id.</param>
        /// <param name="personTypes">Optional. If specified, along with Person, results will be filtered to include only those containing the specified person and PersonType. Allows multiple, comma-delimited.</param>
        /// <param name="studios">Optional. If specified, results will be filtered based on studio. This allows multiple, pipe delimited.</param>
        /// <param name="studioIds">Optional. If specified, results will be filtered based on studio id. This allows multiple, pipe delimited.</param>
        /// <param name="artists">Optional. If specified, results will be filtered based on artist. This allows multiple, pipe delimited.</param>
        /// <param name="artistIds">Optional. If specified, results will be filtered based on artist id. This allows multiple, pipe delimited.</param>
        /// <param name="albums">Optional. If specified, results will be filtered based on album. This allows multiple, pipe delimited.</param>
        /// <param name="ids">If specified, results will be restricted to the specified item ids. This allows multiple, comma delimited.</param>
        /// <param name="videoTypes">Optional filter by VideoType (videofile, dvd, bluray, iso). Allows multiple, comma delimited.</param>
        /// <param name="containers">Optional filter by container.</param>
        /// <param name="audioCodecs">Optional filter by audio codec.</param>
        /// <param name="audioLayouts">Optional filter by audio layout.</param>
        /// <param name="videoCodecs">Optional filter by video codec.</param>
        /// <param name="extendedVideoTypes">Optional filter by extended video type.</param>
        /// <param name="subtitleCodecs">Optional filter by subtitle codec.</param>
        /// <param name="path">Optional filter by path.</param>
        /// <param name="userId">User id.</param>
        /// <param name="minOfficialRating">Optional filter by minimum official rating (PG, PG-13, TV-MA, etc).</param>
        /// <param name="isLocked">Optional filter by items that are locked.</param>
        /// <param name="isPlaceHolder">Optional filter by items that are placeholders</param>
        /// <param name="hasOfficialRating">Optional filter by items that have official ratings</param>
        /// <param name="groupItemsIntoCollections">Whether or not to hide items behind their boxsets.</param>
        /// <param name="is3D">Optional filter by items that are 3D, or not.</param>
        /// <param name="seriesStatus">Optional filter by Series Status. Allows multiple, comma delimited.</param>
        /// <param name="nameStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string.</param>
        /// <param name="artistStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string.</param>
        /// <param name="albumArtistStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string.</param>
        /// <param name="nameStartsWith">Optional filter by items whose name is sorted equally than a given input string.</param>
        /// <param name="nameLessThan">Optional filter by items whose name is equally or lesser than a given input string.</param>
        /// <returns></returns>    
        public async Task<RestResponse<QueryResultUserLibraryTagItem>> GetYears (string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            // Every filter below follows one rule: a null argument adds nothing to the query, so
            // the server applies its own default for that field. The bools and ints are nullable
            // so that "not set" differs from false or 0. For example, isPlayed = false sends
            // IsPlayed, while isPlayed = null sends no IsPlayed key at all. Only null is skipped,
            // so an empty string is still sent as a key with an empty value. No value is
            // range-checked, trimmed or validated on the client side.
            var request = new RestRequest("/Years", Method.Get);
            // Multi-valued filters are plain strings that the caller must join beforehand, with
            // commas or pipes as each parameter's doc states. This method does not split, join or
            // check the delimiter, so a wrong separator reaches the server unchanged.
            // AddQueryParameter URL-encodes the value by default, so commas, pipes and spaces
            // travel as data rather than breaking the query string.
            if (artistType != null) request.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType)); // query parameter
            if (maxOfficialRating != null) request.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating)); // query parameter
            if (hasThemeSong != null) request.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong)); // query parameter
            if (hasThemeVideo != null) request.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo)); // query parameter
            if (hasSubtitles != null) request.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles)); // query parameter
            if (hasSpecialFeature != null) request.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
            if (hasTrailer != null) request.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer)); // query parameter
            if (adjacentTo != null) request.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo)); // query parameter
            if (minIndexNumber != null) request.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber)); // query parameter
            // Date filters are passed through as text without parsing or reformatting. The caller
            // must already supply the ISO form the server expects, and a malformed date can only
            // be rejected by the server, not by this method.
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
            // The rating minimums are doubles turned into text by ParameterToString. Any change to
            // that conversion changes how fractional values such as 7.5 appear in the URL.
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
            // StartIndex and Limit page the result. For example, startIndex 40 with limit 20 asks
            // for the records at index 40 through 59. Neither is checked here, so zero or negative
            // values go to the server unchanged. Omitting Limit leaves the page size entirely to
            // the server.
            if (startIndex != null) request.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // query parameter
            if (limit != null) request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // query parameter
            if (recursive != null) request.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive)); // query parameter
            if (searchTerm != null) request.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm)); // query parameter
            // SortOrder and SortBy are independent keys. Sending one without the other leaves the
            // missing one to the server default.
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
            if (path != null) request.AddQueryParameter("Path", ApiClient.ParameterToString(path)); // query parameter
            // No argument of this method is required, not even userId. When it is null, no UserId
            // key is sent, just like any other filter.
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
            // ConfigureAwait(false) lets the continuation run without the caller's synchronization
            // context, so a caller that blocks on this task from a UI or request thread does not
            // deadlock. The response is returned as is. This method neither checks the status code
            // nor throws on an HTTP error, so callers must read the response's status and error
            // fields before trusting Data.
            return await ApiClient.RestClient.ExecuteAsync<QueryResultUserLibraryTagItem>(request).ConfigureAwait(false);
        }



        
        /// <summary>
        /// Adds tags to an item
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="body">Body</param>
        /// <param name="id">Item id</param>
        /// <returns></returns>    
        public async Task<RestResponse<object>> PostItemsByIdTagsAdd (UserLibraryAddTags body, string id)
        {
            
            // verify the required parameter 'body' is set
            if (body == null) throw new Client.ApiException("Missing required parameter 'body' when calling TagServiceApi->PostItemsByIdTagsAdd");
            
            // verify the required parameter 'id' is set
            if (id == null) throw new Client.ApiException("Missing required parameter 'id' when calling TagServiceApi->PostItemsByIdTagsAdd");
            
            // Both required arguments were checked just above, so no request is ever built with a
            // missing id or body. The {Id} placeholder in this path is filled from the UrlSegment
            // parameter added next, whose name must stay exactly "Id" to match it.
            var request = new RestRequest("/Items/{Id}/Tags/Add", Method.Post);
            // At this point id is known to be non-null, so the segment is always set. RestSharp
            // URL-encodes segment values by default, so an id containing reserved characters
            // cannot change the path.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path (url segment) parameter
            // body is non-null here for the same reason as id. AddJsonBody serializes it with the
            // client's configured JSON serializer and sends it with a JSON content type.
            if (body != null) request.AddJsonBody(body); // body parameter
            // The reply is bound to object, not to a model type, so success must be judged from
            // the status code rather than from Data. As with the years query, HTTP errors come
            // back in the response instead of being thrown here, and ConfigureAwait(false) keeps a
            // blocking caller from deadlocking.
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }




        
        /// <summary>
        /// Removes tags from an item
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="body">Body</param>
        /// <param name="id">Item id</param>
        /// <returns></returns>    
        public async Task<RestResponse<object>> PostItemsByIdTagsDelete (UserLibraryRemoveTags body, string id)
        {
            
            // verify the required parameter 'body' is set
            if (body == null) throw new Client.ApiException("Missing required parameter 'body' when calling TagServiceApi->PostItemsByIdTagsDelete");
            
            // verify the required parameter 'id' is set
            if (id == null) throw new Client.ApiException("Missing required parameter 'id' when calling TagServiceApi->PostItemsByIdTagsDelete");
            
            // Removal is a POST to a path ending in /Delete, not an HTTP DELETE. The tags to
            // remove travel in the JSON body, and the required arguments were checked above
            // exactly as for adding tags.
            var request = new RestRequest("/Items/{Id}/Tags/Delete", Method.Post);
            // The parameter name must match the {Id} placeholder in the path above. The value is
            // URL-encoded by default, and id cannot be null here because of the earlier check.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path (url segment) parameter
            // Serialized as JSON with the client's configured serializer. body cannot be null
            // here, so the request always carries a body.
            if (body != null) request.AddJsonBody(body); // body parameter
            // Returns the raw response without checking it. A failed removal shows up only in the
            // status code and error fields, and ConfigureAwait(false) avoids resuming on the
            // caller's context.
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }

    }
}
