using System;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StudiosServiceApi : IApiAccessor
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StudiosServiceApi"/> class
        /// </summary>
        /// <param name="apiClient"></param>
        public StudiosServiceApi(Client.ApiClient apiClient)
        {
            // The client is stored as given, with no check. Every call reads RestClient from it,
            // so a null client fails on the first request instead of here.
            ApiClient = apiClient;
        }

        #endregion
        #region Properties
        /// <summary>
        /// Gets the base path.
        /// </summary>
        /// <value>The base path.</value>
        public String GetBasePath()
        {
            // A client that has no base URL configured returns null here rather than throwing.
            // Callers that concatenate the result must handle null.
            return this.ApiClient.RestClient.Options.BaseUrl != null ? this.ApiClient.RestClient.Options.BaseUrl.ToString() : null;
        }

        /// <summary>
        /// Gets an instance of an ApiClient for this API
        /// </summary>
        public Client.ApiClient ApiClient { get; }

        #endregion
        #region Operations

        /// <summary>
        /// Gets all studios from a given item, folder, or the entire library
        /// </summary>
        /// <param name="artistType">Optional filter by artist type</param>
        /// <param name="maxOfficialRating">Optional filter by maximum official rating (PG, PG-13, TV-MA, etc).</param>
        /// <param name="hasThemeSong">Optional filter by items with theme songs.</param>
        /// <param name="hasThemeVideo">Optional filter by items with theme videos.</param>
        /// <param name="hasSubtitles">Optional filter by items with subtitles.</param>
        /// <param name="hasSpecialFeature">Optional filter by items with special features.</param>
        /// <param name="hasTrailer">Optional filter by items with trailers.</param>
        /// <param name="adjacentTo">Optional. Return items that are siblings of a supplied item.</param>
        /// <param name="minIndexNumber">Optional filter by minimum index number.</param>
        /// <param name="minStartDate">Optional. The minimum premiere date. Format = ISO</param>
        /// <param name="maxStartDate">Optional. The maximum premiere date. Format = ISO</param>
        /// <param name="minEndDate">Optional. The minimum premiere date. Format = ISO</param>
        /// <param name="maxEndDate">Optional. The maximum premiere date. Format = ISO</param>
        /// <param name="minPlayers">Optional filter by minimum number of game players.</param>
        /// <param name="maxPlayers">Optional filter by maximum number of game players.</param>
        /// <param name="parentIndexNumber">Optional filter by parent index number.</param>
        /// <param name="hasParentalRating">Optional filter by items that have or do not have a parental rating</param>
        /// <param name="isHD">Optional filter by items that are HD or not.</param>
        /// <param name="isUnaired">Optional filter by items that are unaired episodes or not.</param>
        /// <param name="minCommunityRating">Optional filter by minimum community rating.</param>
        /// <param name="minCriticRating">Optional filter by minimum critic rating.</param>
        /// <param name="airedDuringSeason">Gets all episodes that aired after the specified season number</param>
        /// <param name="minPremiereDate">Optional. The minimum premiere date. Format = ISO</param>
        /// <param name="minDateLastSaved">Optional. The minimum last saved date. Format = ISO</param>
        /// <param name="minDateLastSavedForUser">Optional. The minimum last saved date for the current user. Format = ISO</param>
        /// <param name="maxPremiereDate">Optional. The maximum premiere date. Format = ISO</param>
        /// <param name="hasOverview">Optional filter by items that have or do not have an overview.</param>
        /// <param name="hasImdbId">Optional filter by items that have an imdb id or not.</param>
        /// <param name="hasTmdbId">Optional filter by items that have a tmdb id or not.</param>
        /// <param name="hasTvdbId">Optional filter by items that have a tvdb id or not.</param>
        /// <param name="excludeItemIds">Optional. If specified, results will be filtered based on item id. This allows multiple, comma delimted.</param>
        /// <param name="startIndex">Optional. The record index to start at. All items with a lower index will be dropped from the results.</param>
        /// <param name="limit">Optional. The maximum number of records to return</param>
        /// <param name="recursive">Optional. When searching within folders, this determines whether or not the search will be recursive. true/false</param>
        /// <param name="searchTerm">Optional. Filter based on a search term.</param>
        /// <param name="sortOrder">Sort Order - Ascending,Descending</param>
        /// <param name="parentId">Specify this to localize the search to a specific item or folder. Omit to use the root.</param>
        /// <param name="fields">Optional. Specify additional fields of information to return in the output.</param>
        /// <param name="excludeItemTypes">Optional. If specified, results will be filtered based on item type. This allows multiple, comma delimeted.</param>
        /// <param name="includeItemTypes">Optional. If specified, results will be filtered based on the item type. This allows multiple, comma delimeted.</param>
        /// <param name="anyProviderIdEquals">Optional. If specified, result will be filtered on the specified comma-delimited list of Provider={id} key-vaue pairs. If multiple are specified then an 'Or' condition will be used.</param>
        /// <param name="filters">Optional. Specify additional filters to apply.</param>
        /// <param name="isFavorite">Optional filter by items that are marked as favorite, or not.</param>
        /// <param name="isMovie">Optional filter for live tv movies.</param>
        /// <param name="isSeries">Optional filter for live tv series.</param>
        /// <param name="isFolder">Optional filter by items that are marked as folders.</param>
        /// <param name="isNews">Optional filter for live tv news.</param>
        /// <param name="isKids">Optional filter for live tv kids programs.</param>
        /// <param name="isSports">Optional filter for live tv sports programs.</param>
        /// <param name="isNew">Optional filter by items that are marked as new, or not.</param>
        /// <param name="isPremiere">Optional filter by items that are premieres, or not.</param>
        /// <param name="isNewOrPremiere">Optional filter by items that are new, 30 days old, or premieres</param>
        /// <param name="isRepeat">Optional filter for live tv repeats.</param>
        /// <param name="projectToMedia">Optional. Whether or not to hide items behind their boxsets.</param>
        /// <param name="mediaTypes">Optional filter by MediaType. Allows multiple, comma delimited.</param>
        /// <param name="imageTypes">Optional. If specified, results will be filtered based on those containing image types. This allows multiple, comma delimited.</param>
        /// <param name="sortBy">Optional. Specify one or more sort orders, comma delimited. Options: Album, AlbumArtist, Artist, Budget, CommunityRating, CriticRating, DateCreated, DatePlayed, PlayCount, PremiereDate, ProductionYear, SortName, Random, Revenue, Runtime</param>
        /// <param name="isPlayed">Optional filter by items that are played, or not.</param>
        /// <param name="genres">Optional. If specified, results will be filtered based on genre. This allows multiple, pipe delimeted.</param>
        /// <param name="officialRatings">Optional. If specified, results will be filtered based on OfficialRating. This allows multiple, pipe delimeted.</param>
        /// <param name="tags">Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimeted.</param>
        /// <param name="excludeTags">Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimeted.</param>
        /// <param name="years">Optional. If specified, results will be filtered based on production year. This allows multiple, comma delimeted.</param>
        /// <param name="enableImages">Optional, include image information in output</param>
        /// <param name="enableUserData">Optional, include user data</param>
        /// <param name="imageTypeLimit">Optional, the max number of images to return, per image type</param>
        /// <param name="enableImageTypes">Optional. The image types to include in the output.</param>
        /// <param name="person">Optional. If specified, results will be filtered to include only those containing the specified person.</param>
        /// <param name="personIds">Optional. If specified, results will be filtered to include only those containing the specified person id.</param>
        /// <param name="personTypes">Optional. If specified, along with Person, results will be filtered to include only those containing the specified person and PersonType. Allows multiple, comma-delimited.</param>
        /// <param name="studios">Optional. If specified, results will be filtered based on studio. This allows multiple, pipe delimeted.</param>
        /// <param name="studioIds">Optional. If specified, results will be filtered based on studio id. This allows multiple, pipe delimeted.</param>
        /// <param name="artists">Optional. If specified, results will be filtered based on artist. This allows multiple, pipe delimeted.</param>
        /// <param name="artistIds">Optional. If specified, results will be filtered based on artist id. This allows multiple, pipe delimeted.</param>
        /// <param name="albums">Optional. If specified, results will be filtered based on album. This allows multiple, pipe delimeted.</param>
        /// <param name="ids">Optional. If specific items are needed, specify a list of item id&#39;s to retrieve. This allows multiple, comma delimited.</param>
        /// <param name="videoTypes">Optional filter by VideoType (videofile, dvd, bluray, iso). Allows multiple, comma delimited.</param>
        /// <param name="containers">Optional filter by container.</param>
        /// <param name="audioCodecs">Optional filter by AudioCodec. Allows multiple, comma-delimited.</param>
        /// <param name="audioLayouts">Optional filter by AudioLayout. Allows multiple, comma-delimited.</param>
        /// <param name="videoCodecs">Optional filter by VideoCodec. Allows multiple, comma-delimited.</param>
        /// <param name="extendedVideoTypes">Optional filter by extended video type (Sbs3D, Sbs3D_HalfSbs, HalfSbs3D, Sbs3D_HalfTab, MVC, FTAN, None).</param>
        /// <param name="subtitleCodecs">Optional filter by SubtitleCodec. Allows multiple, comma-delimited.</param>
        /// <param name="path">Optional filter by Path.</param>
        /// <param name="userId">User id.</param>
        /// <param name="minOfficialRating">Optional filter by minimum official rating (PG, PG-13, TV-MA, etc).</param>
        /// <param name="isLocked">Optional filter by items that are locked.</param>
        /// <param name="isPlaceHolder">Optional filter by items that are placeholders</param>
        /// <param name="hasOfficialRating">Optional filter by items that have official ratings</param>
        /// <param name="groupItemsIntoCollections">Whether or not to hide items behind their boxsets.</param>
        /// <param name="is3D">Optional filter by items that are 3D, or not.</param>
        /// <param name="seriesStatus">Optional filter by Series Status. Allows multiple, comma-delimited.</param>
        /// <param name="nameStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string.</param>
        /// <param name="artistStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string.</param>
        /// <param name="albumArtistStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string.</param>
        /// <param name="nameStartsWith">Optional filter by items whose sortname begins with this value.</param>
        /// <param name="nameLessThan">Optional filter by items whose name is sorted less than a given input string.</param>
        /// <returns>Task of QueryResult</returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultBaseItemDto>> GetStudios(string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            // The path is relative and is resolved against the RestClient base URL. Every argument
            // below is optional. A null argument leaves its parameter out, so the server applies
            // its own default. This method throws nothing of its own, and RestSharp reports a
            // failed status through the returned RestResponse by default, so callers must check
            // the status before reading the data.
            var request = new RestRequest("/Studios", Method.Get);
            // Only null means omitted. An empty string is not null, so it is sent as "ArtistType="
            // with an empty value. The same holds for every string filter below.
            if (artistType != null) request.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType)); // query parameter
            if (maxOfficialRating != null) request.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating)); // query parameter
            // For nullable flags, false is a real filter value and is sent. Passing false asks for
            // items without theme songs, while passing null applies no filter at all.
            if (hasThemeSong != null) request.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong)); // query parameter
            if (hasThemeVideo != null) request.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo)); // query parameter
            if (hasSubtitles != null) request.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles)); // query parameter
            if (hasSpecialFeature != null) request.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
            if (hasTrailer != null) request.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer)); // query parameter
            if (adjacentTo != null) request.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo)); // query parameter
            // Zero is a value, not an absent filter. MinIndexNumber 0 is sent, and only null omits
            // it.
            if (minIndexNumber != null) request.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber)); // query parameter
            // Dates are plain strings and are forwarded without parsing. Any format checking
            // happens on the server, not in this method.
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
            // The double is converted by ApiClient.ParameterToString. Its text form therefore
            // depends on that helper, not on this method.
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
            // This is a single pre-joined string, not a collection. The caller is responsible for
            // the comma delimiting, and duplicate ids are passed through without change.
            if (excludeItemIds != null) request.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds)); // query parameter
            // Paging uses StartIndex together with Limit. For example, StartIndex 40 and Limit 20
            // ask for at most 20 records, starting at the record with index 40, so a full page
            // covers indexes 40 to 59. To get the next page, add Limit to StartIndex.
            if (startIndex != null) request.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // query parameter
            // A limit of 0 is not null, so it is sent to the server as-is. Only a null limit
            // leaves the count up to the server.
            if (limit != null) request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // query parameter
            if (recursive != null) request.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive)); // query parameter
            if (searchTerm != null) request.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm)); // query parameter
            // SortOrder only takes effect alongside a SortBy value. Sending one without the other
            // leaves the missing half to the server.
            if (sortOrder != null) request.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder)); // query parameter
            if (parentId != null) request.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId)); // query parameter
            // Fields only adds information to each returned item. It does not filter which studios
            // are returned.
            if (fields != null) request.AddQueryParameter("Fields", ApiClient.ParameterToString(fields)); // query parameter
            if (excludeItemTypes != null) request.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes)); // query parameter
            if (includeItemTypes != null) request.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes)); // query parameter
            // The Provider={id} pairs are passed as one string. The '=' and ',' characters inside
            // that string are encoded as part of the value, so they do not split it into separate
            // query parameters.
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
            // ProjectToMedia and GroupItemsIntoCollections carry the same documented meaning. Each
            // one is sent independently whenever it is non-null, so both can appear in the same
            // request.
            if (projectToMedia != null) request.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia)); // query parameter
            if (mediaTypes != null) request.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes)); // query parameter
            if (imageTypes != null) request.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes)); // query parameter
            // Several sort keys go in one comma-delimited string. They are applied in the order
            // given, as a primary key and then tie-breakers.
            if (sortBy != null) request.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy)); // query parameter
            if (isPlayed != null) request.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed)); // query parameter
            // The genre list is sent unchanged, with no splitting or joining done here. The caller
            // must join several genres with the delimiter the docs name. Pipes are used for
            // genres, tags, studios, artists and albums, while commas are used for ids, types,
            // years and codecs.
            if (genres != null) request.AddQueryParameter("Genres", ApiClient.ParameterToString(genres)); // query parameter
            if (officialRatings != null) request.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings)); // query parameter
            // Tags and ExcludeTags are separate parameters. A tag present in both is sent in both,
            // and how that conflict is resolved is left to the server.
            if (tags != null) request.AddQueryParameter("Tags", ApiClient.ParameterToString(tags)); // query parameter
            if (excludeTags != null) request.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags)); // query parameter
            if (years != null) request.AddQueryParameter("Years", ApiClient.ParameterToString(years)); // query parameter
            // EnableImages and EnableUserData only shape the output. Leaving them null lets the
            // server choose whether to include image and user data.
            if (enableImages != null) request.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages)); // query parameter
            if (enableUserData != null) request.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData)); // query parameter
            // The image limit applies per image type. For example, a limit of 1 with three enabled
            // image types can still return up to three images per item.
            if (imageTypeLimit != null) request.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit)); // query parameter
            if (enableImageTypes != null) request.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes)); // query parameter
            // PersonTypes narrows this filter only when Person is also set. Sending PersonTypes on
            // its own has no person to qualify.
            if (person != null) request.AddQueryParameter("Person", ApiClient.ParameterToString(person)); // query parameter
            if (personIds != null) request.AddQueryParameter("PersonIds", ApiClient.ParameterToString(personIds)); // query parameter
            if (personTypes != null) request.AddQueryParameter("PersonTypes", ApiClient.ParameterToString(personTypes)); // query parameter
            if (studios != null) request.AddQueryParameter("Studios", ApiClient.ParameterToString(studios)); // query parameter
            if (studioIds != null) request.AddQueryParameter("StudioIds", ApiClient.ParameterToString(studioIds)); // query parameter
            if (artists != null) request.AddQueryParameter("Artists", ApiClient.ParameterToString(artists)); // query parameter
            if (artistIds != null) request.AddQueryParameter("ArtistIds", ApiClient.ParameterToString(artistIds)); // query parameter
            if (albums != null) request.AddQueryParameter("Albums", ApiClient.ParameterToString(albums)); // query parameter
            // When Ids is set, it lists the exact items to retrieve as one comma-delimited string.
            // It is sent together with any other filters that are also set.
            if (ids != null) request.AddQueryParameter("Ids", ApiClient.ParameterToString(ids)); // query parameter
            if (videoTypes != null) request.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes)); // query parameter
            if (containers != null) request.AddQueryParameter("Containers", ApiClient.ParameterToString(containers)); // query parameter
            if (audioCodecs != null) request.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs)); // query parameter
            if (audioLayouts != null) request.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts)); // query parameter
            if (videoCodecs != null) request.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs)); // query parameter
            if (extendedVideoTypes != null) request.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes)); // query parameter
            if (subtitleCodecs != null) request.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs)); // query parameter
            if (path != null) request.AddQueryParameter("Path", ApiClient.ParameterToString(path)); // query parameter
            // Here UserId is a query filter, not part of the path. Leaving it null requests the
            // listing without a user context.
            if (userId != null) request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter
            if (minOfficialRating != null) request.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating)); // query parameter
            if (isLocked != null) request.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked)); // query parameter
            if (isPlaceHolder != null) request.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder)); // query parameter
            if (hasOfficialRating != null) request.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating)); // query parameter
            // GroupItemsIntoCollections is sent whenever it is non-null. It does not depend on
            // ProjectToMedia.
            if (groupItemsIntoCollections != null) request.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections)); // query parameter
            if (is3D != null) request.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D)); // query parameter
            if (seriesStatus != null) request.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus)); // query parameter
            // NameStartsWithOrGreater and NameLessThan can be combined into a half-open name
            // range. For example, "M" and "N" select names that sort at or after "M" and before
            // "N". If the lower bound is not less than the upper bound, the range can match
            // nothing.
            if (nameStartsWithOrGreater != null) request.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater)); // query parameter
            if (artistStartsWithOrGreater != null) request.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater)); // query parameter
            if (albumArtistStartsWithOrGreater != null) request.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // query parameter
            if (nameStartsWith != null) request.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith)); // query parameter
            // Query parameters are added in this fixed order, and that order only sets their
            // position in the URL. Reordering these lines does not change which filters are
            // applied.
            if (nameLessThan != null) request.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan)); // query parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets a studio, by name
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="name">Studio name</param>
        /// <param name="userId">User id</param>
        /// <returns>Task of BaseItem</returns>
        public async System.Threading.Tasks.Task<RestResponse<BaseItemDto>> GetStudiosByName(string name, string userId)
        {
            // verify the required parameter 'name' is set
            if (name == null)
                throw new ApiException("Missing required parameter 'name' when calling StudiosServiceApi->GetStudiosByName");
            // The template token {Name} is filled from the parameter named "Name" on the next
            // line. The two spellings must match, or the literal braces stay in the path. Because
            // the null check above throws before this point, a missing name never produces a
            // request.
            var request = new RestRequest("/Studios/{Name}", Method.Get);
            // The value goes in as a URL segment, so RestSharp encodes it before substituting. A
            // studio name with spaces or reserved characters still stays inside the one path
            // segment after /Studios/.
            if (name != null) request.AddParameter("Name", ApiClient.ParameterToString(name), ParameterType.UrlSegment); // path parameter
            // Without a user id, the studio is fetched with no per-user data. With one, it is
            // added as a query parameter, and the path stays /Studios/{Name}.
            if (userId != null) request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<BaseItemDto>(request).ConfigureAwait(false);
        }

        #endregion
    }
}
