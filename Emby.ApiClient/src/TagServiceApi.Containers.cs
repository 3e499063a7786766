using System;
using System.Threading.Tasks;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class TagServiceApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <remarks>
        /// Deprecated.
        /// </remarks>
        /// <param name="artistType">Deprecated. Optional filter by type of artist.</param>
        /// <param name="maxOfficialRating">Deprecated. Optional filter by maximum official rating (PG, PG-13, TV-MA, etc).</param>
        /// <param name="hasThemeSong">Deprecated. Optional filter by items with theme songs.</param>
        /// <param name="hasThemeVideo">Deprecated. Optional filter by items with theme videos.</param>
        /// <param name="hasSubtitles">Deprecated. Optional filter by items with subtitles.</param>
        /// <param name="hasSpecialFeature">Deprecated. Optional filter by items with special features.</param>
        /// <param name="hasTrailer">Deprecated. Optional filter by items with trailers.</param>
        /// <param name="adjacentTo">Deprecated. Optional. Return items adjacent to this item Id.</param>
        /// <param name="minIndexNumber">Deprecated. Optional filter by minimum index number.</param>
        /// <param name="minStartDate">Deprecated. Optional. The minimum premiere date. Format = ISO.</param>
        /// <param name="maxStartDate">Deprecated. Optional. The maximum premiere date. Format = ISO.</param>
        /// <param name="minEndDate">Deprecated. Optional. The minimum premiere date. Format = ISO.</param>
        /// <param name="maxEndDate">Deprecated. Optional. The maximum premiere date. Format = ISO.</param>
        /// <param name="minPlayers">Deprecated. Optional filter by minimum number of game players.</param>
        /// <param name="maxPlayers">Deprecated. Optional filter by maximum number of game players.</param>
        /// <param name="parentIndexNumber">Deprecated. Optional filter by parent index number.</param>
        /// <param name="hasParentalRating">Deprecated. Optional filter by items that have or do not have a parental rating.</param>
        /// <param name="isHD">Deprecated. Optional filter by items that are HD or not.</param>
        /// <param name="isUnaired">Deprecated. Optional filter by items that are unaired episodes or not.</param>
        /// <param name="minCommunityRating">Deprecated. Optional filter by minimum community rating.</param>
        /// <param name="minCriticRating">Deprecated. Optional filter by minimum critic rating.</param>
        /// <param name="airedDuringSeason">Deprecated. Gets all episodes that aired during a season, including specials.</param>
        /// <param name="minPremiereDate">Deprecated. Optional. The minimum premiere date. Format = ISO.</param>
        /// <param name="minDateLastSaved">Deprecated. Optional. The minimum premiere date. Format = ISO.</param>
        /// <param name="minDateLastSavedForUser">Deprecated. Optional. The minimum premiere date. Format = ISO.</param>
        /// <param name="maxPremiereDate">Deprecated. Optional. The maximum premiere date. Format = ISO.</param>
        /// <param name="hasOverview">Deprecated. Optional filter by items that have an overview or not.</param>
        /// <param name="hasImdbId">Deprecated. Optional filter by items that have an IMDb id or not.</param>
        /// <param name="hasTmdbId">Deprecated. Optional filter by items that have a TMDb id or not.</param>
        /// <param name="hasTvdbId">Deprecated. Optional filter by items that have a TVDb id or not.</param>
        /// <param name="excludeItemIds">Deprecated. Optional. If specified, results will be filtered based on items that are not contained in the item list.</param>
        /// <param name="startIndex">Deprecated. Optional. The record index to start at. All items with a lower index will be dropped from the results.</param>
        /// <param name="limit">Deprecated. Optional. The maximum number of records to return.</param>
        /// <param name="recursive">Deprecated. When searching within folders, this determines whether or not the search will be recursive. true/false.</param>
        /// <param name="searchTerm">Deprecated. Optional. Filter based on a search term. Only containers, audio, and artists will be returned when using this filter.</param>
        /// <param name="sortOrder">Deprecated. Optional. The sort order to return results with. Options: Ascending, Descending.</param>
        /// <param name="parentId">Deprecated. Specify this to localize the search to a specific item or folder. Omit to use the root.</param>
        /// <param name="fields">Deprecated. Optional. Specify additional fields of information to return in the output. This allows multiple, comma delimeted. Options: Budget, Chapters, CriticRatingSummary, CumulativeRunTimeTicks, CustomRating, DateCreated, DateLastMediaAdded, DateLastRefreshed, DateLastSaved, EnableMediaSourceDisplay, Genres, HomePageUrl, ItemCounts, MediaSourceCount, MediaSources, OriginalTitle, Overview, ParentId, Path, People, PlayAccess, ProductionLocations, ProductionYear, RecursiveItemCount, Settings, SoundtrackIds, SpecialEpisodeNumbers, Studios, Taglines, Tags, TrailerUrls, OfficialRating, DateLastMediaAdded, DateLastRefreshed, RemoteTrailers, ProviderIds, PremiereDate, StartDate, EndDate, ChildCount.</param>
        /// <param name="excludeItemTypes">Deprecated. Optional. If specified, results will be filtered out based on item type. This allows multiple, comma delimeted.</param>
        /// <param name="includeItemTypes">Deprecated. Optional. If specified, results will be filtered in based on item type. This allows multiple, comma delimeted.</param>
        /// <param name="anyProviderIdEquals">Deprecated. Optional, filter by items whose specified provider Ids match the given values, formatted like so: &lt;provider name&gt;.&lt;value&gt;.</param>
        /// <param name="filters">Deprecated. Optional. Specify additional filters to apply. This allows multiple, comma delimeted. Options: IsFolder, IsNotFolder, IsUnplayed, IsPlayed, IsFavorite, IsResumable, Likes, Dislikes, IsFavoriteOrLikes.</param>
        /// <param name="isFavorite">Deprecated. Optional filter by items that are marked as favorite, or_not.</param>
        /// <param name="isMovie">Deprecated. Optional filter for live tv movies.</param>
        /// <param name="isSeries">Deprecated. Optional filter for live tv series.</param>
        /// <param name="isFolder">Deprecated. Optional filter by items that are containers, or not.</param>
        /// <param name="isNews">Deprecated. Optional filter for live tv news.</param>
        /// <param name="isKids">Deprecated. Optional filter for live tv kids.</param>
        /// <param name="isSports">Deprecated. Optional filter for live tv sports.</param>
        /// <param name="isNew">Deprecated. Optional filter for live tv new.</param>
        /// <param name="isPremiere">Deprecated. Optional filter for live tv premiere.</param>
        /// <param name="isNewOrPremiere">Deprecated. Optional filter for live tv premiere.</param>
        /// <param name="isRepeat">Deprecated. Optional filter for live tv repeats.</param>
        /// <param name="projectToMedia">Deprecated. Optional. Indicates that linked children should be retrieved instead of the folders.</param>
        /// <param name="mediaTypes">Deprecated. Optional filter by MediaType. Allows multiple, comma delimited.</param>
        /// <param name="imageTypes">Deprecated. Optional. If specified, results will be filtered based on those containing image types. This allows multiple, comma delimeted.</param>
        /// <param name="sortBy">Deprecated. Optional. Specify one or more sort orders, comma delimeted. Options: Album, AlbumArtist, Artist, Budget, CommunityRating, CriticRating, DateCreated, DatePlayed, PlayCount, PremiereDate, ProductionYear, ShortName, SortName, Random, Revenue, Runtime.</param>
        /// <param name="isPlayed">Deprecated. Optional filter by items that are played, or not.</param>
        /// <param name="genres">Deprecated. Optional. If specified, results will be filtered based on genre. This allows multiple, pipe delimeted.</param>
        /// <param name="officialRatings">Deprecated. Optional. If specified, results will be filtered based on OfficialRating. This allows multiple, pipe delimeted.</param>
        /// <param name="tags">Deprecated. Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimeted.</param>
        /// <param name="excludeTags">Deprecated. Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimeted.</param>
        /// <param name="years">Deprecated. Optional. If specified, results will be filtered based on production year. This allows multiple, comma delimeted.</param>
        /// <param name="enableImages">Deprecated. Optional, include image information in output.</param>
        /// <param name="enableUserData">Deprecated. Optional. Include user data.</param>
        /// <param name="imageTypeLimit">Deprecated. Optional, the max number of images to return, per image type.</param>
        /// <param name="enableImageTypes">Deprecated. Optional. The image types to include in the output.</param>
        /// <param name="person">Deprecated. Optional. If specified, results will be filtered to include only those containing the specified person.</param>
        /// <param name="personIds">Deprecated. Optional. If specified, results will be filtered to include only those containing the specified person Id.</param>
        /// <param name="personTypes">Deprecated. Optional. If specified, results will be filtered to include only those containing the specified person and PersonType. Allows multiple, comma-delimeted.</param>
        /// <param name="studios">Deprecated. Optional. If specified, results will be filtered based on studio. This allows multiple, pipe delimeted.</param>
        /// <param name="studioIds">Deprecated. Optional. If specified, results will be filtered based on studio id. This allows multiple, pipe delimeted.</param>
        /// <param name="artists">Deprecated. Optional. If specified, results will be filtered to include only those containing the specified artists. Allows multiple, comma-delimeted.</param>
        /// <param name="artistIds">Deprecated. Optional. If specified, results will be filtered to include only those containing the specified artists. Allows multiple, comma-delimeted.</param>
        /// <param name="albums">Deprecated. Optional. If specified, results will be filtered based on album. This allows multiple, pipe delimeted.</param>
        /// <param name="ids">Deprecated. Optional. If specific items are needed, specify a list of item id's to retrieve. This allows multiple, comma delimeted.</param>
        /// <param name="videoTypes">Deprecated. Optional filter by VideoType (videofile, dvd, bluray, iso). Allows multiple, comma delimeted.</param>
        /// <param name="containers">Deprecated. Optional filter by Container. Allows multiple, comma delimeted.</param>
        /// <param name="audioCodecs">Deprecated. Optional filter by Audio Codec. Allows multiple, comma delimeted.</param>
        /// <param name="audioLayouts">Deprecated. Optional filter by Audio Layout. Allows multiple, comma delimeted.</param>
        /// <param name="videoCodecs">Deprecated. Optional filter by Video Codec. Allows multiple, comma delimeted.</param>
        /// <param name="extendedVideoTypes">Deprecated. Optional filter by Extended Video Type. Allows multiple, comma delimeted.</param>
        /// <param name="subtitleCodecs">Deprecated. Optional filter by Subtitle Codec. Allows multiple, comma delimeted.</param>
        /// <param name="path">Deprecated. Optional filter by Path.</param>
        /// <param name="userId">Deprecated. User id.</param>
        /// <param name="minOfficialRating">Deprecated. Optional filter by minimum official rating (PG, PG-13, TV-MA, etc).</param>
        /// <param name="isLocked">Deprecated. Optional filter by items that are locked.</param>
        /// <param name="isPlaceHolder">Deprecated. Optional filter by items that are placeholders.</param>
        /// <param name="hasOfficialRating">Deprecated. Optional filter by items that have official ratings.</param>
        /// <param name="groupItemsIntoCollections">Deprecated. Whether or not to hide items behind their boxsets.</param>
        /// <param name="is3D">Deprecated. Optional filter by items that are 3D, or not.</param>
        /// <param name="seriesStatus">Deprecated. Optional filter by Series Status. Allows multiple, comma delimeted.</param>
        /// <param name="nameStartsWithOrGreater">Deprecated. Optional filter by items whose name is sorted equally or greater than a given input string.</param>
        /// <param name="artistStartsWithOrGreater">Deprecated. Optional filter by items whose name is sorted equally or greater than a given input string.</param>
        /// <param name="albumArtistStartsWithOrGreater">Deprecated. Optional filter by items whose name is sorted equally or greater than a given input string.</param>
        /// <param name="nameStartsWith">Deprecated. Optional filter by items whose name is sorted equally than a given input string.</param>
        /// <param name="nameLessThan">Deprecated. Optional filter by items whose name is equally or lesser than a given input string.</param>
        /// <returns>QueryResultUserLibraryTagItem</returns>
        public async Task<RestResponse<QueryResultUserLibraryTagItem>> GetContainers (string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            // Only the path is fixed here; the client's base address comes from
            // ApiClient.RestClient, so "/Containers" is resolved relative to it. The GET verb
            // means every filter travels in the query string. Nothing goes in a body.
            var request = new RestRequest("/Containers", Method.Get);
            // Each optional argument follows the same rule: null means "not given", and the
            // parameter is left out of the query entirely. An empty string is not null, so it is
            // still sent as a parameter with an empty value.
            if (artistType != null) 
            {
                // The query key is written in PascalCase, while the C# argument is camelCase. The
                // key string, not the argument name, is what the server sees, so renaming an
                // argument is harmless but changing a key string changes the request.
                request.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType)); // query parameter
            } 
            if (maxOfficialRating != null) 
            {
                request.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating)); // query parameter
            } 
            // For bool? filters, null leaves the filter off. False is still sent, so "only items
            // without a theme song" is a different request from "no filter on theme songs".
            if (hasThemeSong != null) 
            {
                request.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong)); // query parameter
            } 
            if (hasThemeVideo != null) 
            {
                request.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo)); // query parameter
            } 
            if (hasSubtitles != null) 
            {
                request.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles)); // query parameter
            } 
            if (hasSpecialFeature != null) 
            {
                request.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
            } 
            if (hasTrailer != null) 
            {
                request.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer)); // query parameter
            } 
            if (adjacentTo != null) 
            {
                request.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo)); // query parameter
            } 
            // For int? arguments, zero is a real value and is sent. Only null omits the parameter.
            if (minIndexNumber != null) 
            {
                request.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber)); // query parameter
            } 
            // Date arguments are plain strings passed through unchanged. Any ISO formatting must
            // already be done by the caller, because nothing here parses or checks them.
            if (minStartDate != null) 
            {
                request.AddQueryParameter("MinStartDate", ApiClient.ParameterToString(minStartDate)); // query parameter
            } 
            if (maxStartDate != null) 
            {
                request.AddQueryParameter("MaxStartDate", ApiClient.ParameterToString(maxStartDate)); // query parameter
            } 
            if (minEndDate != null) 
            {
                request.AddQueryParameter("MinEndDate", ApiClient.ParameterToString(minEndDate)); // query parameter
            } 
            if (maxEndDate != null) 
            {
                request.AddQueryParameter("MaxEndDate", ApiClient.ParameterToString(maxEndDate)); // query parameter
            } 
            if (minPlayers != null) 
            {
                request.AddQueryParameter("MinPlayers", ApiClient.ParameterToString(minPlayers)); // query parameter
            } 
            if (maxPlayers != null) 
            {
                request.AddQueryParameter("MaxPlayers", ApiClient.ParameterToString(maxPlayers)); // query parameter
            } 
            if (parentIndexNumber != null) 
            {
                request.AddQueryParameter("ParentIndexNumber", ApiClient.ParameterToString(parentIndexNumber)); // query parameter
            } 
            if (hasParentalRating != null) 
            {
                request.AddQueryParameter("HasParentalRating", ApiClient.ParameterToString(hasParentalRating)); // query parameter
            } 
            if (isHD != null) 
            {
                request.AddQueryParameter("IsHD", ApiClient.ParameterToString(isHD)); // query parameter
            } 
            if (isUnaired != null) 
            {
                request.AddQueryParameter("IsUnaired", ApiClient.ParameterToString(isUnaired)); // query parameter
            } 
            // For double? ratings, the conversion to text is left to ApiClient.ParameterToString,
            // so the number's textual form depends on that helper.
            if (minCommunityRating != null) 
            {
                request.AddQueryParameter("MinCommunityRating", ApiClient.ParameterToString(minCommunityRating)); // query parameter
            } 
            if (minCriticRating != null) 
            {
                request.AddQueryParameter("MinCriticRating", ApiClient.ParameterToString(minCriticRating)); // query parameter
            } 
            if (airedDuringSeason != null) 
            {
                request.AddQueryParameter("AiredDuringSeason", ApiClient.ParameterToString(airedDuringSeason)); // query parameter
            } 
            if (minPremiereDate != null) 
            {
                request.AddQueryParameter("MinPremiereDate", ApiClient.ParameterToString(minPremiereDate)); // query parameter
            } 
            if (minDateLastSaved != null) 
            {
                request.AddQueryParameter("MinDateLastSaved", ApiClient.ParameterToString(minDateLastSaved)); // query parameter
            } 
            if (minDateLastSavedForUser != null) 
            {
                request.AddQueryParameter("MinDateLastSavedForUser", ApiClient.ParameterToString(minDateLastSavedForUser)); // query parameter
            } 
            if (maxPremiereDate != null) 
            {
                request.AddQueryParameter("MaxPremiereDate", ApiClient.ParameterToString(maxPremiereDate)); // query parameter
            } 
            if (hasOverview != null) 
            {
                request.AddQueryParameter("HasOverview", ApiClient.ParameterToString(hasOverview)); // query parameter
            } 
            if (hasImdbId != null) 
            {
                request.AddQueryParameter("HasImdbId", ApiClient.ParameterToString(hasImdbId)); // query parameter
            } 
            if (hasTmdbId != null) 
            {
                request.AddQueryParameter("HasTmdbId", ApiClient.ParameterToString(hasTmdbId)); // query parameter
            } 
            if (hasTvdbId != null) 
            {
                request.AddQueryParameter("HasTvdbId", ApiClient.ParameterToString(hasTvdbId)); // query parameter
            } 
            // List-valued arguments such as this one are single strings. The caller must join
            // several ids into one value before calling. Each argument is added once, so the key
            // is never repeated for multiple values.
            if (excludeItemIds != null) 
            {
                request.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds)); // query parameter
            } 
            // StartIndex and Limit page the result and are independent. Sending only Limit returns
            // the first page. Sending only StartIndex skips that many records with no cap. For
            // example, StartIndex=40 with Limit=20 asks for records 40 through 59.
            if (startIndex != null) 
            {
                request.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // query parameter
            } 
            if (limit != null) 
            {
                request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // query parameter
            } 
            if (recursive != null) 
            {
                request.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive)); // query parameter
            } 
            if (searchTerm != null) 
            {
                request.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm)); // query parameter
            } 
            // SortOrder only has a meaning together with SortBy, added further down. The two are
            // sent independently, with no check that both are present.
            if (sortOrder != null) 
            {
                request.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder)); // query parameter
            } 
            if (parentId != null) 
            {
                request.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId)); // query parameter
            } 
            // Fields is forwarded verbatim. Nothing here validates names against the options
            // listed in the documentation.
            if (fields != null) 
            {
                request.AddQueryParameter("Fields", ApiClient.ParameterToString(fields)); // query parameter
            } 
            if (excludeItemTypes != null) 
            {
                request.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes)); // query parameter
            } 
            if (includeItemTypes != null) 
            {
                request.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes)); // query parameter
            } 
            if (anyProviderIdEquals != null) 
            {
                request.AddQueryParameter("AnyProviderIdEquals", ApiClient.ParameterToString(anyProviderIdEquals)); // query parameter
            } 
            if (filters != null) 
            {
                request.AddQueryParameter("Filters", ApiClient.ParameterToString(filters)); // query parameter
            } 
            if (isFavorite != null) 
            {
                request.AddQueryParameter("IsFavorite", ApiClient.ParameterToString(isFavorite)); // query parameter
            } 
            if (isMovie != null) 
            {
                request.AddQueryParameter("IsMovie", ApiClient.ParameterToString(isMovie)); // query parameter
            } 
            if (isSeries != null) 
            {
                request.AddQueryParameter("IsSeries", ApiClient.ParameterToString(isSeries)); // query parameter
            } 
            if (isFolder != null) 
            {
                request.AddQueryParameter("IsFolder", ApiClient.ParameterToString(isFolder)); // query parameter
            } 
            if (isNews != null) 
            {
                request.AddQueryParameter("IsNews", ApiClient.ParameterToString(isNews)); // query parameter
            } 
            if (isKids != null) 
            {
                request.AddQueryParameter("IsKids", ApiClient.ParameterToString(isKids)); // query parameter
            } 
            if (isSports != null) 
            {
                request.AddQueryParameter("IsSports", ApiClient.ParameterToString(isSports)); // query parameter
            } 
            if (isNew != null) 
            {
                request.AddQueryParameter("IsNew", ApiClient.ParameterToString(isNew)); // query parameter
            } 
            if (isPremiere != null) 
            {
                request.AddQueryParameter("IsPremiere", ApiClient.ParameterToString(isPremiere)); // query parameter
            } 
            if (isNewOrPremiere != null) 
            {
                request.AddQueryParameter("IsNewOrPremiere", ApiClient.ParameterToString(isNewOrPremiere)); // query parameter
            } 
            if (isRepeat != null) 
            {
                request.AddQueryParameter("IsRepeat", ApiClient.ParameterToString(isRepeat)); // query parameter
            } 
            if (projectToMedia != null) 
            {
                request.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia)); // query parameter
            } 
            if (mediaTypes != null) 
            {
                request.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes)); // query parameter
            } 
            if (imageTypes != null) 
            {
                request.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes)); // query parameter
            } 
            // SortBy may name several keys in one comma-separated string. The string is sent
            // unchanged, so the order of keys in it is preserved.
            if (sortBy != null) 
            {
                request.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy)); // query parameter
            } 
            if (isPlayed != null) 
            {
                request.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed)); // query parameter
            } 
            // Genres, OfficialRatings, Tags, ExcludeTags, Studios, StudioIds and Albums are
            // documented as pipe-separated, while most other lists use commas. The caller must
            // pick the right separator, because this method does no joining or splitting.
            if (genres != null) 
            {
                request.AddQueryParameter("Genres", ApiClient.ParameterToString(genres)); // query parameter
            } 
            if (officialRatings != null) 
            {
                request.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings)); // query parameter
            } 
            if (tags != null) 
            {
                request.AddQueryParameter("Tags", ApiClient.ParameterToString(tags)); // query parameter
            } 
            if (excludeTags != null) 
            {
                request.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags)); // query parameter
            } 
            if (years != null) 
            {
                request.AddQueryParameter("Years", ApiClient.ParameterToString(years)); // query parameter
            } 
            if (enableImages != null) 
            {
                request.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages)); // query parameter
            } 
            if (enableUserData != null) 
            {
                request.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData)); // query parameter
            } 
            if (imageTypeLimit != null) 
            {
                request.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit)); // query parameter
            } 
            if (enableImageTypes != null) 
            {
                request.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes)); // query parameter
            } 
            if (person != null) 
            {
                request.AddQueryParameter("Person", ApiClient.ParameterToString(person)); // query parameter
            } 
            if (personIds != null) 
            {
                request.AddQueryParameter("PersonIds", ApiClient.ParameterToString(personIds)); // query parameter
            } 
            if (personTypes != null) 
            {
                request.AddQueryParameter("PersonTypes", ApiClient.ParameterToString(personTypes)); // query parameter
            } 
            if (studios != null) 
            {
                request.AddQueryParameter("Studios", ApiClient.ParameterToString(studios)); // query parameter
            } 
            if (studioIds != null) 
            {
                request.AddQueryParameter("StudioIds", ApiClient.ParameterToString(studioIds)); // query parameter
            } 
            if (artists != null) 
            {
                request.AddQueryParameter("Artists", ApiClient.ParameterToString(artists)); // query parameter
            } 
            if (artistIds != null) 
            {
                request.AddQueryParameter("ArtistIds", ApiClient.ParameterToString(artistIds)); // query parameter
            } 
            if (albums != null) 
            {
                request.AddQueryParameter("Albums", ApiClient.ParameterToString(albums)); // query parameter
            } 
            if (ids != null) 
            {
                request.AddQueryParameter("Ids", ApiClient.ParameterToString(ids)); // query parameter
            } 
            if (videoTypes != null) 
            {
                request.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes)); // query parameter
            } 
            if (containers != null) 
            {
                request.AddQueryParameter("Containers", ApiClient.ParameterToString(containers)); // query parameter
            } 
            if (audioCodecs != null) 
            {
                request.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs)); // query parameter
            } 
            if (audioLayouts != null) 
            {
                request.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts)); // query parameter
            } 
            if (videoCodecs != null) 
            {
                request.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs)); // query parameter
            } 
            if (extendedVideoTypes != null) 
            {
                request.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes)); // query parameter
            } 
            if (subtitleCodecs != null) 
            {
                request.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs)); // query parameter
            } 
            if (path != null) 
            {
                request.AddQueryParameter("Path", ApiClient.ParameterToString(path)); // query parameter
            } 
            // UserId is just another optional query parameter here. When it is null the request is
            // sent without it.
            if (userId != null) 
            {
                request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter
            } 
            if (minOfficialRating != null) 
            {
                request.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating)); // query parameter
            } 
            if (isLocked != null) 
            {
                request.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked)); // query parameter
            } 
            if (isPlaceHolder != null) 
            {
                request.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder)); // query parameter
            } 
            if (hasOfficialRating != null) 
            {
                request.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating)); // query parameter
            } 
            if (groupItemsIntoCollections != null) 
            {
                request.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections)); // query parameter
            } 
            if (is3D != null) 
            {
                request.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D)); // query parameter
            } 
            if (seriesStatus != null) 
            {
                request.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus)); // query parameter
            } 
            // The name-range filters are plain strings compared by the server. This method
            // forwards them without trimming or case changes.
            if (nameStartsWithOrGreater != null) 
            {
                request.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater)); // query parameter
            } 
            if (artistStartsWithOrGreater != null) 
            {
                request.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater)); // query parameter
            } 
            if (albumArtistStartsWithOrGreater != null) 
            {
                request.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // query parameter
            } 
            if (nameStartsWith != null) 
            {
                request.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith)); // query parameter
            } 
            if (nameLessThan != null) 
            {
                // This is the last optional parameter. Parameters are added in a fixed order, one
                // per argument, and no argument is added twice.
                request.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan)); // query parameter
            } 

            // make the HTTP request
            return await ApiClient.RestClient
                .ExecuteAsync<QueryResultUserLibraryTagItem>(request).ConfigureAwait(false);
        }

        #endregion
    }
}
