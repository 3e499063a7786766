using System;
using RestSharp;
using System.Threading.Tasks;

using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    
    public partial class TagServiceApi
    {
/// <summary>
        /// Gets audio and video codecs from the items
/// </summary>
/// <param name="artistType"></param>
/// <param name="maxOfficialRating"></param>
/// <param name="hasThemeSong"></param>
/// <param name="hasThemeVideo"></param>
/// <param name="hasSubtitles"></param>
/// <param name="hasSpecialFeature"></param>
/// <param name="hasTrailer"></param>
/// <param name="adjacentTo"></param>
/// <param name="minIndexNumber"></param>
/// <param name="minStartDate"></param>
/// <param name="maxStartDate"></param>
/// <param name="minEndDate"></param>
/// <param name="maxEndDate"></param>
/// <param name="minPlayers"></param>
/// <param name="maxPlayers"></param>
/// <param name="parentIndexNumber"></param>
/// <param name="hasParentalRating"></param>
/// <param name="isHD"></param>
/// <param name="isUnaired"></param>
/// <param name="minCommunityRating"></param>
/// <param name="minCriticRating"></param>
/// <param name="airedDuringSeason"></param>
/// <param name="minPremiereDate">Optional. Filter by minimum premiere date. Format = ISO</param>
/// <param name="minDateLastSaved">Optional. Filter by minimum item save date. Format = ISO</param>
/// <param name="minDateLastSavedForUser">Optional. Filter by minimum item save date. Format = ISO</param>
/// <param name="maxPremiereDate">Optional. Filter by maximum premiere date. Format = ISO</param>
/// <param name="hasOverview">Optional filter by items that have an overview, biography, or plot.</param>
/// <param name="hasImdbId">Optional filter by items that have an IMDb id.</param>
/// <param name="hasTmdbId">Optional filter by items that have a TMDb id.</param>
/// <param name="hasTvdbId">Optional filter by items that have a TVDb id.</param>
/// <param name="excludeItemIds">Optional. If specified, results will be filtered based on item type. This allows multiple, comma delimeted.</param>
/// <param name="startIndex">Optional. The record index to start at. All items with a lower index will be dropped from the results.</param>
/// <param name="limit">Optional. The maximum number of records to return</param>
/// <param name="recursive">When searching within folders, this determines whether or not the search will be recursive. true/false</param>
/// <param name="searchTerm">Optional. Filter based on a search term.</param>
/// <param name="sortOrder">Sort Order - Ascending,Descending</param>
/// <param name="parentId">Optional. Specify this to localize the search to a specific item or folder. Omit to use the root.</param>
/// <param name="fields">Optional. Specify additional fields of information to return in the output.</param>
/// <param name="excludeItemTypes">Optional. If specified, results will be filtered based on item type. This allows multiple, comma delimeted.</param>
/// <param name="includeItemTypes">Optional. If specified, results will be filtered based on item type. This allows multiple, comma delimeted.</param>
/// <param name="anyProviderIdEquals">Optional. If specified, result will be filtered to contain any of the provider key-value combinations. Comma delimited list of keys and values formatted like: &lt;key&gt;.&lt;value&gt;. For example: Imdb.1234,Tmdb.5678</param>
/// <param name="filters">Optional. Specify additional filters to apply. This allows multiple, comma delimeted. Options: IsFolder, IsNotFolder, IsUnplayed, IsPlayed, IsFavorite, IsResumable, Likes, Dislikes, IsFavoriteOrLikes</param>
/// <param name="isFavorite"></param>
/// <param name="isMovie"></param>
/// <param name="isSeries"></param>
/// <param name="isFolder"></param>
/// <param name="isNews"></param>
/// <param name="isKids"></param>
/// <param name="isSports"></param>
/// <param name="isNew"></param>
/// <param name="isPremiere"></param>
/// <param name="isNewOrPremiere"></param>
/// <param name="isRepeat"></param>
/// <param name="projectToMedia"></param>
/// <param name="mediaTypes">Optional filter by MediaType. Allows multiple, comma delimited.</param>
/// <param name="imageTypes">Optional. If specified, results will be filtered based on those containing image types. This allows multiple, comma delimeted.</param>
/// <param name="sortBy">Optional. Specify one or more sort orders, comma delimeted. Options: Album, AlbumArtist, Artist, Budget, CommunityRating, CriticRating, DateCreated, DatePlayed, PlayCount, PremiereDate, ProductionYear, SortName, Random, Revenue, Runtime</param>
/// <param name="isPlayed"></param>
/// <param name="genres">Optional. If specified, results will be filtered based on genre. This allows multiple, pipe delimeted.</param>
/// <param name="officialRatings">Optional. If specified, results will be filtered based on OfficialRating. This allows multiple, pipe delimeted.</param>
/// <param name="tags">Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimeted.</param>
/// <param name="excludeTags">Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimeted.</param>
/// <param name="years">Optional. If specified, results will be filtered based on production year. This allows multiple, comma delimeted.</param>
/// <param name="enableImages">Optional, include image information in output</param>
/// <param name="enableUserData">Include user data</param>
/// <param name="imageTypeLimit">Optional, the max number of images to return, per image type</param>
/// <param name="enableImageTypes">Optional. The image types to include in the output.</param>
/// <param name="person">Optional. If specified, results will be filtered to include only those containing the specified person.</param>
/// <param name="personIds">Optional. If specified, results will be filtered to include only those containing the specified person id.</param>
/// <param name="personTypes">Optional. If specified, along with Person, results will be filtered to include only those containing the specified person and PersonType. Allows multiple, comma-delimited</param>
/// <param name="studios">Optional. If specified, results will be filtered based on studio. This allows multiple, pipe delimeted.</param>
/// <param name="studioIds">Optional. If specified, results will be filtered based on studio id. This allows multiple, pipe delimeted.</param>
/// <param name="artists">Optional. If specified, results will be filtered based on artist. This allows multiple, pipe delimeted.</param>
/// <param name="artistIds">Optional. If specified, results will be filtered based on artist id. This allows multiple, pipe delimeted.</param>
/// <param name="albums">Optional. If specified, results will be filtered based on album. This allows multiple, pipe delimeted.</param>
/// <param name="ids">Optional. If specific items are needed, specify a list of item id's to retrieve. This allows multiple, comma delimited.</param>
/// <param name="videoTypes">Optional filter by VideoType (videofile, dvd, bluray, iso). Allows multiple, comma delimited.</param>
/// <param name="containers">Optional filter by Container. Allows multiple, comma delimited.</param>
/// <param name="audioCodecs">Optional filter by AudioCodec. Allows multiple, comma delimited.</param>
/// <param name="audioLayouts">Optional filter by AudioLayout. Allows multiple, comma delimited.</param>
/// <param name="videoCodecs">Optional filter by VideoCodec. Allows multiple, comma delimited.</param>
/// <param name="extendedVideoTypes">Optional filter by VideoType (Sbs3d, HalfSbs3d). Allows multiple, comma delimited.</param>
/// <param name="subtitleCodecs">Optional filter by SubtitleCodec. Allows multiple, comma delimited.</param>
/// <param name="path"></param>
/// <param name="userId">User id</param>
/// <param name="minOfficialRating"></param>
/// <param name="isLocked"></param>
/// <param name="isPlaceHolder"></param>
/// <param name="hasOfficialRating"></param>
/// <param name="groupItemsIntoCollections"></param>
/// <param name="is3D"></param>
/// <param name="seriesStatus">Optional filter by Series Status. Allows multiple, comma delimited.</param>
/// <param name="nameStartsWithOrGreater"></param>
/// <param name="artistStartsWithOrGreater"></param>
/// <param name="albumArtistStartsWithOrGreater"></param>
/// <param name="nameStartsWith"></param>
/// <param name="nameLessThan"></param>
/// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultUserLibraryTagItem>> GetAudiocodecs (string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            // The request always targets the /AudioCodecs path with GET, whatever the summary
            // above says about video codecs. Every filter below therefore travels in the query
            // string rather than a body. Long id, tag or path lists make the URL longer, and the
            // server or a proxy may enforce its own length limit. Each optional argument is added
            // only when it is non-null, so a call with every argument null sends a bare request
            // and leaves all filtering, paging and sorting to the server's defaults.
            var RestRequest = new RestRequest("/AudioCodecs", Method.Get);
        
            // Each null check means null omits the parameter entirely, so it is not the same as
            // sending false, zero or an empty value. An empty string is not null, so passing ""
            // still sends the key with an empty value, and the server may treat that differently
            // from omission. The string keys are the exact server query names, so renaming a C#
            // parameter is safe but changing a key string changes what the server sees. No
            // argument here depends on another, so the order of these lines only affects the order
            // of keys in the URL.
            if (artistType != null) RestRequest.AddQueryParameter("ArtistType", this.ApiClient.ParameterToString(artistType)); // query parameter
            if (maxOfficialRating != null) RestRequest.AddQueryParameter("MaxOfficialRating", this.ApiClient.ParameterToString(maxOfficialRating)); // query parameter
            // Nullable booleans give three states. Null leaves the filter off, while true and
            // false each narrow the results in opposite directions. Converting a false value to
            // null would silently widen the result set instead of excluding items.
            if (hasThemeSong != null) RestRequest.AddQueryParameter("HasThemeSong", this.ApiClient.ParameterToString(hasThemeSong)); // query parameter
            if (hasThemeVideo != null) RestRequest.AddQueryParameter("HasThemeVideo", this.ApiClient.ParameterToString(hasThemeVideo)); // query parameter
            if (hasSubtitles != null) RestRequest.AddQueryParameter("HasSubtitles", this.ApiClient.ParameterToString(hasSubtitles)); // query parameter
            if (hasSpecialFeature != null) RestRequest.AddQueryParameter("HasSpecialFeature", this.ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
            if (hasTrailer != null) RestRequest.AddQueryParameter("HasTrailer", this.ApiClient.ParameterToString(hasTrailer)); // query parameter
            if (adjacentTo != null) RestRequest.AddQueryParameter("AdjacentTo", this.ApiClient.ParameterToString(adjacentTo)); // query parameter
            // Integer filters are forwarded without range checks. Negative or out-of-range values
            // reach the server unchanged, and any rejection or clamping happens there.
            if (minIndexNumber != null) RestRequest.AddQueryParameter("MinIndexNumber", this.ApiClient.ParameterToString(minIndexNumber)); // query parameter
            // Dates are taken as strings and passed through ParameterToString untouched by this
            // method. The caller supplies the format the server expects, and a malformed value is
            // only caught, if at all, by the server.
            if (minStartDate != null) RestRequest.AddQueryParameter("MinStartDate", this.ApiClient.ParameterToString(minStartDate)); // query parameter
            if (maxStartDate != null) RestRequest.AddQueryParameter("MaxStartDate", this.ApiClient.ParameterToString(maxStartDate)); // query parameter
            if (minEndDate != null) RestRequest.AddQueryParameter("MinEndDate", this.ApiClient.ParameterToString(minEndDate)); // query parameter
            if (maxEndDate != null) RestRequest.AddQueryParameter("MaxEndDate", this.ApiClient.ParameterToString(maxEndDate)); // query parameter
            if (minPlayers != null) RestRequest.AddQueryParameter("MinPlayers", this.ApiClient.ParameterToString(minPlayers)); // query parameter
            if (maxPlayers != null) RestRequest.AddQueryParameter("MaxPlayers", this.ApiClient.ParameterToString(maxPlayers)); // query parameter
            if (parentIndexNumber != null) RestRequest.AddQueryParameter("ParentIndexNumber", this.ApiClient.ParameterToString(parentIndexNumber)); // query parameter
            if (hasParentalRating != null) RestRequest.AddQueryParameter("HasParentalRating", this.ApiClient.ParameterToString(hasParentalRating)); // query parameter
            if (isHD != null) RestRequest.AddQueryParameter("IsHD", this.ApiClient.ParameterToString(isHD)); // query parameter
            if (isUnaired != null) RestRequest.AddQueryParameter("IsUnaired", this.ApiClient.ParameterToString(isUnaired)); // query parameter
            // Rating thresholds are doubles, and their text form comes from ParameterToString.
            // Keep the conversion consistent with what the server parses when changing how numbers
            // are formatted.
            if (minCommunityRating != null) RestRequest.AddQueryParameter("MinCommunityRating", this.ApiClient.ParameterToString(minCommunityRating)); // query parameter
            if (minCriticRating != null) RestRequest.AddQueryParameter("MinCriticRating", this.ApiClient.ParameterToString(minCriticRating)); // query parameter
            if (airedDuringSeason != null) RestRequest.AddQueryParameter("AiredDuringSeason", this.ApiClient.ParameterToString(airedDuringSeason)); // query parameter
            // The premiere and last-saved bounds are documented as ISO formatted strings.
            // Supplying both a minimum and a maximum is not checked for order here, so an inverted
            // range is sent as given.
            if (minPremiereDate != null) RestRequest.AddQueryParameter("MinPremiereDate", this.ApiClient.ParameterToString(minPremiereDate)); // query parameter
            if (minDateLastSaved != null) RestRequest.AddQueryParameter("MinDateLastSaved", this.ApiClient.ParameterToString(minDateLastSaved)); // query parameter
            if (minDateLastSavedForUser != null) RestRequest.AddQueryParameter("MinDateLastSavedForUser", this.ApiClient.ParameterToString(minDateLastSavedForUser)); // query parameter
            if (maxPremiereDate != null) RestRequest.AddQueryParameter("MaxPremiereDate", this.ApiClient.ParameterToString(maxPremiereDate)); // query parameter
            if (hasOverview != null) RestRequest.AddQueryParameter("HasOverview", this.ApiClient.ParameterToString(hasOverview)); // query parameter
            if (hasImdbId != null) RestRequest.AddQueryParameter("HasImdbId", this.ApiClient.ParameterToString(hasImdbId)); // query parameter
            if (hasTmdbId != null) RestRequest.AddQueryParameter("HasTmdbId", this.ApiClient.ParameterToString(hasTmdbId)); // query parameter
            if (hasTvdbId != null) RestRequest.AddQueryParameter("HasTvdbId", this.ApiClient.ParameterToString(hasTvdbId)); // query parameter
            // List-valued filters are single strings, and this method neither splits nor joins
            // them. Per the parameter docs, some lists are comma-delimited and others, such as
            // genres, tags and studios, are pipe-delimited. The caller must build each string with
            // the separator that parameter expects, because a wrong separator is sent as one
            // literal value.
            if (excludeItemIds != null) RestRequest.AddQueryParameter("ExcludeItemIds", this.ApiClient.ParameterToString(excludeItemIds)); // query parameter
            // StartIndex and Limit together page the result. For example, StartIndex 40 with Limit
            // 20 asks for records 40 to 59 of the server's ordering. Both are optional and
            // unvalidated, so zero or negative values are forwarded as-is. Paging is only stable
            // when SortBy and SortOrder are also fixed, since otherwise the server's ordering may
            // differ between calls.
            if (startIndex != null) RestRequest.AddQueryParameter("StartIndex", this.ApiClient.ParameterToString(startIndex)); // query parameter
            if (limit != null) RestRequest.AddQueryParameter("Limit", this.ApiClient.ParameterToString(limit)); // query parameter
            // Recursive only changes how the search walks folders under ParentId or the root.
            // Leaving it null keeps the server's own default rather than forcing either behaviour.
            if (recursive != null) RestRequest.AddQueryParameter("Recursive", this.ApiClient.ParameterToString(recursive)); // query parameter
            if (searchTerm != null) RestRequest.AddQueryParameter("SearchTerm", this.ApiClient.ParameterToString(searchTerm)); // query parameter
            // SortOrder is sent as free text. The docs list Ascending and Descending, but nothing
            // here restricts the value.
            if (sortOrder != null) RestRequest.AddQueryParameter("SortOrder", this.ApiClient.ParameterToString(sortOrder)); // query parameter
            if (parentId != null) RestRequest.AddQueryParameter("ParentId", this.ApiClient.ParameterToString(parentId)); // query parameter
            if (fields != null) RestRequest.AddQueryParameter("Fields", this.ApiClient.ParameterToString(fields)); // query parameter
            if (excludeItemTypes != null) RestRequest.AddQueryParameter("ExcludeItemTypes", this.ApiClient.ParameterToString(excludeItemTypes)); // query parameter
            if (includeItemTypes != null) RestRequest.AddQueryParameter("IncludeItemTypes", this.ApiClient.ParameterToString(includeItemTypes)); // query parameter
            // AnyProviderIdEquals expects key.value pairs joined by commas, for example
            // "Imdb.1234,Tmdb.5678". The whole string is sent as one parameter, and the server
            // matches any one of the pairs.
            if (anyProviderIdEquals != null) RestRequest.AddQueryParameter("AnyProviderIdEquals", this.ApiClient.ParameterToString(anyProviderIdEquals)); // query parameter
            // Filters is a comma list of named options such as IsPlayed or IsFavorite. It overlaps
            // with the dedicated booleans like isPlayed and isFavorite, and both may be sent at
            // once because this method does not reconcile them.
            if (filters != null) RestRequest.AddQueryParameter("Filters", this.ApiClient.ParameterToString(filters)); // query parameter
            if (isFavorite != null) RestRequest.AddQueryParameter("IsFavorite", this.ApiClient.ParameterToString(isFavorite)); // query parameter
            if (isMovie != null) RestRequest.AddQueryParameter("IsMovie", this.ApiClient.ParameterToString(isMovie)); // query parameter
            if (isSeries != null) RestRequest.AddQueryParameter("IsSeries", this.ApiClient.ParameterToString(isSeries)); // query parameter
            if (isFolder != null) RestRequest.AddQueryParameter("IsFolder", this.ApiClient.ParameterToString(isFolder)); // query parameter
            if (isNews != null) RestRequest.AddQueryParameter("IsNews", this.ApiClient.ParameterToString(isNews)); // query parameter
            if (isKids != null) RestRequest.AddQueryParameter("IsKids", this.ApiClient.ParameterToString(isKids)); // query parameter
            if (isSports != null) RestRequest.AddQueryParameter("IsSports", this.ApiClient.ParameterToString(isSports)); // query parameter
            if (isNew != null) RestRequest.AddQueryParameter("IsNew", this.ApiClient.ParameterToString(isNew)); // query parameter
            if (isPremiere != null) RestRequest.AddQueryParameter("IsPremiere", this.ApiClient.ParameterToString(isPremiere)); // query parameter
            if (isNewOrPremiere != null) RestRequest.AddQueryParameter("IsNewOrPremiere", this.ApiClient.ParameterToString(isNewOrPremiere)); // query parameter
            if (isRepeat != null) RestRequest.AddQueryParameter("IsRepeat", this.ApiClient.ParameterToString(isRepeat)); // query parameter
            if (projectToMedia != null) RestRequest.AddQueryParameter("ProjectToMedia", this.ApiClient.ParameterToString(projectToMedia)); // query parameter
            if (mediaTypes != null) RestRequest.AddQueryParameter("MediaTypes", this.ApiClient.ParameterToString(mediaTypes)); // query parameter
            if (imageTypes != null) RestRequest.AddQueryParameter("ImageTypes", this.ApiClient.ParameterToString(imageTypes)); // query parameter
            // SortBy may name several sort keys in one comma-delimited string, applied in the
            // order given. Random makes paged results non-repeatable across calls.
            if (sortBy != null) RestRequest.AddQueryParameter("SortBy", this.ApiClient.ParameterToString(sortBy)); // query parameter
            if (isPlayed != null) RestRequest.AddQueryParameter("IsPlayed", this.ApiClient.ParameterToString(isPlayed)); // query parameter
            // Genres, OfficialRatings, Tags and ExcludeTags are pipe-delimited per their docs,
            // unlike most other lists here. Commas inside a single genre or tag name stay part of
            // that name.
            if (genres != null) RestRequest.AddQueryParameter("Genres", this.ApiClient.ParameterToString(genres)); // query parameter
            if (officialRatings != null) RestRequest.AddQueryParameter("OfficialRatings", this.ApiClient.ParameterToString(officialRatings)); // query parameter
            if (tags != null) RestRequest.AddQueryParameter("Tags", this.ApiClient.ParameterToString(tags)); // query parameter
            if (excludeTags != null) RestRequest.AddQueryParameter("ExcludeTags", this.ApiClient.ParameterToString(excludeTags)); // query parameter
            if (years != null) RestRequest.AddQueryParameter("Years", this.ApiClient.ParameterToString(years)); // query parameter
            // EnableImages, EnableUserData, ImageTypeLimit and EnableImageTypes shape what each
            // returned entry carries rather than which entries match. Leaving them null keeps the
            // server's defaults.
            if (enableImages != null) RestRequest.AddQueryParameter("EnableImages", this.ApiClient.ParameterToString(enableImages)); // query parameter
            if (enableUserData != null) RestRequest.AddQueryParameter("EnableUserData", this.ApiClient.ParameterToString(enableUserData)); // query parameter
            if (imageTypeLimit != null) RestRequest.AddQueryParameter("ImageTypeLimit", this.ApiClient.ParameterToString(imageTypeLimit)); // query parameter
            if (enableImageTypes != null) RestRequest.AddQueryParameter("EnableImageTypes", this.ApiClient.ParameterToString(enableImageTypes)); // query parameter
            // PersonTypes narrows Person to the given roles according to its docs. Sending
            // PersonTypes without Person or PersonIds is still allowed by this method.
            if (person != null) RestRequest.AddQueryParameter("Person", this.ApiClient.ParameterToString(person)); // query parameter
            if (personIds != null) RestRequest.AddQueryParameter("PersonIds", this.ApiClient.ParameterToString(personIds)); // query parameter
            if (personTypes != null) RestRequest.AddQueryParameter("PersonTypes", this.ApiClient.ParameterToString(personTypes)); // query parameter
            // Studios, StudioIds, Artists, ArtistIds and Albums are pipe-delimited per their docs.
            // Name and id variants are independent keys and may both be sent.
            if (studios != null) RestRequest.AddQueryParameter("Studios", this.ApiClient.ParameterToString(studios)); // query parameter
            if (studioIds != null) RestRequest.AddQueryParameter("StudioIds", this.ApiClient.ParameterToString(studioIds)); // query parameter
            if (artists != null) RestRequest.AddQueryParameter("Artists", this.ApiClient.ParameterToString(artists)); // query parameter
            if (artistIds != null) RestRequest.AddQueryParameter("ArtistIds", this.ApiClient.ParameterToString(artistIds)); // query parameter
            if (albums != null) RestRequest.AddQueryParameter("Albums", this.ApiClient.ParameterToString(albums)); // query parameter
            // Ids restricts the query to the listed item ids, comma-delimited. It is sent
            // alongside every other filter, so the other filters still apply to those ids.
            if (ids != null) RestRequest.AddQueryParameter("Ids", this.ApiClient.ParameterToString(ids)); // query parameter
            if (videoTypes != null) RestRequest.AddQueryParameter("VideoTypes", this.ApiClient.ParameterToString(videoTypes)); // query parameter
            if (containers != null) RestRequest.AddQueryParameter("Containers", this.ApiClient.ParameterToString(containers)); // query parameter
            // AudioCodecs here filters the items being scanned. It does not limit which codec
            // names the endpoint returns beyond what those items contain.
            if (audioCodecs != null) RestRequest.AddQueryParameter("AudioCodecs", this.ApiClient.ParameterToString(audioCodecs)); // query parameter
            if (audioLayouts != null) RestRequest.AddQueryParameter("AudioLayouts", this.ApiClient.ParameterToString(audioLayouts)); // query parameter
            if (videoCodecs != null) RestRequest.AddQueryParameter("VideoCodecs", this.ApiClient.ParameterToString(videoCodecs)); // query parameter
            if (extendedVideoTypes != null) RestRequest.AddQueryParameter("ExtendedVideoTypes", this.ApiClient.ParameterToString(extendedVideoTypes)); // query parameter
            if (subtitleCodecs != null) RestRequest.AddQueryParameter("SubtitleCodecs", this.ApiClient.ParameterToString(subtitleCodecs)); // query parameter
            if (path != null) RestRequest.AddQueryParameter("Path", this.ApiClient.ParameterToString(path)); // query parameter
            // UserId is optional, and omitting it leaves any per-user filtering, such as played or
            // favorite state, to whatever the server does without a user.
            if (userId != null) RestRequest.AddQueryParameter("UserId", this.ApiClient.ParameterToString(userId)); // query parameter
            if (minOfficialRating != null) RestRequest.AddQueryParameter("MinOfficialRating", this.ApiClient.ParameterToString(minOfficialRating)); // query parameter
            if (isLocked != null) RestRequest.AddQueryParameter("IsLocked", this.ApiClient.ParameterToString(isLocked)); // query parameter
            if (isPlaceHolder != null) RestRequest.AddQueryParameter("IsPlaceHolder", this.ApiClient.ParameterToString(isPlaceHolder)); // query parameter
            if (hasOfficialRating != null) RestRequest.AddQueryParameter("HasOfficialRating", this.ApiClient.ParameterToString(hasOfficialRating)); // query parameter
            if (groupItemsIntoCollections != null) RestRequest.AddQueryParameter("GroupItemsIntoCollections", this.ApiClient.ParameterToString(groupItemsIntoCollections)); // query parameter
            if (is3D != null) RestRequest.AddQueryParameter("Is3D", this.ApiClient.ParameterToString(is3D)); // query parameter
            if (seriesStatus != null) RestRequest.AddQueryParameter("SeriesStatus", this.ApiClient.ParameterToString(seriesStatus)); // query parameter
            // The StartsWithOrGreater and NameLessThan keys compare names as text on the server.
            // Pairing a lower and an upper bound forms a name range, for example "M" to "N", that
            // the server evaluates; this method does not check that the bounds are ordered.
            if (nameStartsWithOrGreater != null) RestRequest.AddQueryParameter("NameStartsWithOrGreater", this.ApiClient.ParameterToString(nameStartsWithOrGreater)); // query parameter
            if (artistStartsWithOrGreater != null) RestRequest.AddQueryParameter("ArtistStartsWithOrGreater", this.ApiClient.ParameterToString(artistStartsWithOrGreater)); // query parameter
            if (albumArtistStartsWithOrGreater != null) RestRequest.AddQueryParameter("AlbumArtistStartsWithOrGreater", this.ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // query parameter
            if (nameStartsWith != null) RestRequest.AddQueryParameter("NameStartsWith", this.ApiClient.ParameterToString(nameStartsWith)); // query parameter
            if (nameLessThan != null) RestRequest.AddQueryParameter("NameLessThan", this.ApiClient.ParameterToString(nameLessThan)); // query parameter
        
             // The call is awaited with ConfigureAwait(false), so the rest of the method does not
             // resume on the caller's synchronization context. This keeps the request from
             // deadlocking when a UI or legacy caller blocks on the returned task. RestSharp's
             // ExecuteAsync reports HTTP and transport failures on the returned response instead
             // of throwing them by default, so callers must check the response status or error
             // before using Data. Data can be null when the body is empty or fails to deserialize
             // into QueryResultUserLibraryTagItem.
             return await this.ApiClient.RestClient.ExecuteAsync<QueryResultUserLibraryTagItem>(RestRequest).ConfigureAwait(false);
        }
    }
}
