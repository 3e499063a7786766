using Emby.ApiClient.Client;
using Emby.ApiClient.Model;
using System;
using System.Threading.Tasks;
using RestSharp;


namespace Emby.ApiClient.Api
{
public partial class TagServiceApi : IApiAccessor
{
    /// <param name="minIndexNumber">
    /// Optional filter by minimum index number.
    /// </param>
    /// <param name="minStartDate">
    /// Optional. The minimum premiere start date. Expected format: yyyy-MM-dd
    /// </param>
    /// <param name="sortOrder">
    /// Sort Order - Ascending,Descending
    /// </param>
    /// <param name="fields">
    /// Optional. Specify additional fields of information to return in the output. This allows multiple, comma delimeted. Options: Budget, Chapters, CumulativeRunTimeTicks, Settings
    /// </param>
    /// <param name="excludeItemTypes">
    /// Optional. If specified, results will be filtered out based on item type. This allows multiple, comma delimeted.
    /// </param>
    /// <param name="includeItemTypes">
    /// Optional. If specified, results will be filtered based on item type. This allows multiple, comma delimeted.
    /// </param>
    /// <param name="filters">
    /// Optional. Specify additional filters to apply. This allows multiple, comma delimeted. Options: IsFolder, IsNotFolder, IsUnplayed, IsPlayed, IsFavorite, IsResumable, Likes, Dislikes
    /// </param>
    /// <param name="isMovie">
    /// Optional filter by items that are movies. true, or false.
    /// </param>
    /// <param name="isSeries">
    /// Optional filter by items that are series. true, or false.
    /// </param>
    /// <param name="isFolder">
    /// Optional filter by items that are folders. true, or false.
    /// </param>
    /// <param name="projectToMedia">
    /// Indicates if the results should be filtered based on MediaType
    /// </param>
    /// <param name="imageTypes">
    /// Optional. If specified, results will be filtered based on those containing image types. This allows multiple, comma delimeted.
    /// </param>
    /// <param name="sortBy">
    /// Optional. Specify one or more sort orders, comma delimeted. Options: Album, AlbumArtist, Artist, Budget, CommunityRating, CriticRating, DateCreated, DatePlayed, PlayCount, PremiereDate, ProductionYear, SortName, Random, Revenue, Runtime
    /// </param>
    /// <param name="isPlayed">
    /// Optional filter by items that are played, or not.
    /// </param>
    /// <param name="genres">
    /// Optional. If specified, results will be filtered based on genre. This allows multiple, comma delimeted.
    /// </param>
    /// <param name="tags">
    /// Optional. If specified, results will be filtered based on tag. This allows multiple, comma delimeted.
    /// </param>
    /// <param name="years">
    /// Optional. If specified, results will be filtered based on the years to filter.
    /// </param>
    /// <param name="enableImages">
    /// Optional, include image information in output
    /// </param>
    /// <param name="enableImageTypes">
    /// Optional. The image types to include in the output.
    /// </param>
    /// <param name="ids">
    /// Optional. If specific items are needed, specify a list of item id's to retrieve. This allows multiple, comma delimeted.
    /// </param>
    /// <param name="nameStartsWithOrGreater">
    /// Optional filter by items whose name is sorted equally or greater than a given input string.
    /// </param>
    /// <param name="nameStartsWith">
    /// Optional filter by items whose name is sorted equally than a given input string.
    /// </param>
    /// <param name="nameLessThan">
    /// Optional filter by items whose name is equally or lesser than a given input string.
    /// </param>
    /// <returns>Task of RestResponse with QueryResultUserLibraryTagItem</returns>
    public async Task<RestResponse<QueryResultUserLibraryTagItem>> GetTags(string artistType, string maxOfficialRating, Boolean? hasThemeSong, Boolean? hasThemeVideo, Boolean? hasSubtitles, Boolean? hasSpecialFeature, Boolean? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, Boolean? hasParentalRating, Boolean? isHD, Boolean? isUnaired, Double? minCommunityRating, Double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, Boolean? hasOverview, Boolean? hasImdbId, Boolean? hasTmdbId, Boolean? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, Boolean? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, Boolean? isFavorite, Boolean? isMovie, Boolean? isSeries, Boolean? isFolder, Boolean? isNews, Boolean? isKids, Boolean? isSports, Boolean? isNew, Boolean? isPremiere, Boolean? isNewOrPremiere, Boolean? isRepeat, Boolean? projectToMedia, string mediaTypes, string imageTypes, string sortBy, Boolean? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, Boolean? enableImages, Boolean? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, Boolean? isLocked, Boolean? isPlaceHolder, Boolean? hasOfficialRating, Boolean? groupItemsIntoCollections, Boolean? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
    {
        // The path starts with a slash and names no user or item, so the server sees the whole
        // filter only through the query string built below. Everything that narrows the result,
        // including UserId, is an optional query parameter, not part of the route. A call with
        // every argument null sends a bare GET /Tags with no query string at all.
        var request = new RestRequest("/Tags", Method.Get);


        // Each argument is added only when it is not null, so null always means "leave this
        // criterion to the server's default" and never sends an empty value. An empty string is
        // not null and is still sent, as a parameter with no value, which the server may read
        // differently from an absent one. The nullable bools and numbers follow the same rule:
        // false or 0 is sent, and only null is skipped.
        if (artistType != null) request.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType)); // query parameter
        if (maxOfficialRating != null) request.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating)); // query parameter
        // Nullable bools go through ParameterToString, not straight into AddQueryParameter. That
        // way true and false are written the way the client's formatting rules decide for every
        // endpoint, rather than by each call site.
        if (hasThemeSong != null) request.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong)); // query parameter
        if (hasThemeVideo != null) request.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo)); // query parameter
        if (hasSubtitles != null) request.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles)); // query parameter
        if (hasSpecialFeature != null) request.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
        if (hasTrailer != null) request.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer)); // query parameter
        if (adjacentTo != null) request.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo)); // query parameter
        // Integer filters such as this one are sent as the number ParameterToString produces. No
        // range check happens on this side, so negative or out-of-range values reach the server
        // unchanged.
        if (minIndexNumber != null) request.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber)); // query parameter
        // Date bounds are plain strings and pass through without parsing or validation. The caller
        // must already have them in the format the server accepts, such as yyyy-MM-dd for the
        // premiere start date. A malformed date is sent as typed.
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
        // Ratings are Double, so the text sent depends on how ParameterToString formats a
        // floating-point number. For example, 7.5 must come out with the decimal separator the
        // server parses.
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
        // List-valued criteria such as this one are single strings. The caller joins the values
        // with commas beforehand, for example "a,b,c", and that string is sent as one parameter,
        // not one parameter per value. A duplicate inside the list is passed on as written.
        if (excludeItemIds != null) request.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds)); // query parameter
        // StartIndex and Limit together select one page of the result. For example, StartIndex 40
        // with Limit 20 asks for items 40 to 59. Either may be left null independently, which
        // leaves paging to the server for that side.
        if (startIndex != null) request.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // query parameter
        if (limit != null) request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // query parameter
        if (recursive != null) request.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive)); // query parameter
        if (searchTerm != null) request.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm)); // query parameter
        // SortOrder is free text here. Only Ascending or Descending are listed as meaningful, and
        // nothing on this side rejects other values. It pairs with SortBy further down, but the
        // two are sent independently.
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
        // SortBy takes one or more comma-separated sort keys. Their order inside the string is
        // kept as given, because it is a single parameter.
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
        // Ids restricts the result to the listed items. Like ExcludeItemIds, it is a comma-joined
        // string, and an empty string is still sent.
        if (ids != null) request.AddQueryParameter("Ids", ApiClient.ParameterToString(ids)); // query parameter
        if (videoTypes != null) request.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes)); // query parameter
        if (containers != null) request.AddQueryParameter("Containers", ApiClient.ParameterToString(containers)); // query parameter
        if (audioCodecs != null) request.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs)); // query parameter
        if (audioLayouts != null) request.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts)); // query parameter
        if (videoCodecs != null) request.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs)); // query parameter
        if (extendedVideoTypes != null) request.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes)); // query parameter
        if (subtitleCodecs != null) request.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs)); // query parameter
        if (path != null) request.AddQueryParameter("Path", ApiClient.ParameterToString(path)); // query parameter
        // UserId is optional like every other argument. When it is null, no user is named in the
        // request, and which library is searched is up to the server.
        if (userId != null) request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter
        if (minOfficialRating != null) request.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating)); // query parameter
        if (isLocked != null) request.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked)); // query parameter
        if (isPlaceHolder != null) request.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder)); // query parameter
        if (hasOfficialRating != null) request.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating)); // query parameter
        if (groupItemsIntoCollections != null) request.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections)); // query parameter
        if (is3D != null) request.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D)); // query parameter
        if (seriesStatus != null) request.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus)); // query parameter
        // The name-bound filters (StartsWithOrGreater, StartsWith, LessThan) are each sent on
        // their own. Giving several at once sends all of them, and how they combine is decided by
        // the server, not here.
        if (nameStartsWithOrGreater != null) request.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater)); // query parameter
        if (artistStartsWithOrGreater != null) request.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater)); // query parameter
        if (albumArtistStartsWithOrGreater != null) request.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // query parameter
        if (nameStartsWith != null) request.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith)); // query parameter
        if (nameLessThan != null) request.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan)); // query parameter

        // make the HTTP request
        return await ApiClient.RestClient.ExecuteAsync<QueryResultUserLibraryTagItem>(request).ConfigureAwait(false);
    }


} 
} // namespace Emby.ApiClient.Api
