using System;
using System.Collections.Generic;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;
using RestSharp;

namespace Emby.ApiClient.Api
{
    /// <summary>
    ///     Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class LibraryServiceApi : IApiAccessor
    {
        /// <summary>
        /// The wrapper keeps only a reference to the shared client; every call below goes through
        /// ApiClient.RestClient, so its base URL and options apply to all requests.
        /// </summary>
        public LibraryServiceApi(Client.ApiClient apiClient)
        {
            // This is stored as given; a null client is not rejected here and would first fail
            // inside a later call.
            ApiClient = apiClient;
        }

        /// <summary>
        ///     Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Returns null rather than throwing when the underlying RestSharp client has no
            // BaseUrl set, because of the null-conditional call.
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
        }

        /// <summary>
        ///     Gets the API client.
        /// </summary>
        /// <value>An instance of the ApiClient</value>
        public Client.ApiClient ApiClient { get; }

        /// <summary>
        ///     Deletes items Deletes an item from the library and filesystem. These files can&#39;t be recovered unless you have
        ///     a backup.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ids">Ids Found In Emby.Service.Deleteitems[]</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> 
            DeleteItems(String ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
                throw new ApiException("Missing required parameter 'ids' when calling LibraryServiceApi->DeleteItems");

            // This DELETE removes items from the library and the filesystem and cannot be undone.
            // Confirm the ids before calling, since there is no second prompt in this method.
            var restRequest = new RestRequest
            {
                Method = Method.Delete,
                Resource = "/Items",
            };
                // The value was null-checked above, so Ids is always sent. It is URL-encoded, so
                // separators inside the string reach the server escaped and are decoded there.
                if (ids != null) restRequest.AddQueryParameter("Ids", ApiClient.ParameterToString(ids), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<object>(restRequest).ConfigureAwait(false);

            // Only a null ids throws in this method. Whatever ExecuteAsync reports, including
            // error statuses, is handed back unchecked, so callers must inspect the response.
            return response;
        }

        /// <summary>
        ///     Deletes items Deletes an item from the library and filesystem. These files can&#39;t be recovered unless you have
        ///     a backup.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Item Id</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> 
            DeleteItemsById(String id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling LibraryServiceApi->DeleteItemsById");

            // This is the single-item form of the irreversible delete. The {Id} placeholder must
            // match the name given to the UrlSegment parameter below, or the path is sent
            // unfilled.
            var restRequest = new RestRequest
            {
                Method = Method.Delete,
                Resource = "/Items/{Id}",
            };
           // The null check above guarantees this segment is bound. Renaming "Id" here without
           // changing the Resource template would leave "{Id}" in the URL.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<object>(restRequest).ConfigureAwait(false);

            // The response object is returned as is. A failed delete shows up only in its status
            // and error fields, not as an exception.
            return response;
        }

        /// <summary>
        ///     Get albums similar to a given album.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The item id.</param>
        /// <param name="includeItemTypes">
        ///     Optional. Filter by item type. Allows multiple, comma delimited. (optional, default to
        ///     Movie,Series)
        /// </param>
        /// <param name="enableImages">Optional, include image information in output (optional, default to true)</param>
        /// <param name="enableUserData">
        ///     Optional, include user data (including play state and favorite status) (optional, default to
        ///     true)
        /// </param>
        /// <param name="imageTypeLimit">
        ///     Optional, the max number of images to return, per image type
        ///     (optional, default to 1)
        /// </param>
        /// <param name="enableImageTypes">
        ///     Optional. The image types to include in the output. (optional, default to
        ///     Backdrop,Primary)
        /// </param>
        /// <param name="userId">Optional. Filter by user id, and attach user data (optional)</param>
        /// <param name="limit">Optional. The maximum number of records to return (optional, default to 12)</param>
        /// <param name="fields">
        ///     Optional. Specify additional fields of information to return in the output.
        ///     (optional, default to Overview,Genres,People,Tags,Studios,Taglines,Chapters)
        /// </param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultBaseItemDto>>
            GetAlbumsByIdSimilar(String id, String includeItemTypes, bool? enableImages, bool? enableUserData,
                int? imageTypeLimit, String enableImageTypes, String userId, int? limit, String fields)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetAlbumsByIdSimilar");

            // This template shares its placeholder name with the segment bound below. Keep both in
            // step when editing either one.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Albums/{Id}/Similar",
            };
            // The id is required and already checked, so the path is always complete by the time
            // any query parameter is added.
            if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // Each optional filter is added only when the caller supplies it. Passing null leaves
            // it out of the query, so the server's own default applies, such as the documented
            // Movie,Series.
            if (includeItemTypes != null)
                restRequest.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes), true); // query parameter
            // A nullable bool distinguishes "not sent" from false; only a non-null value is
            // serialised through ParameterToString.
            if (enableImages != null) restRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true); // query parameter
            if (enableUserData != null) restRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true); // query parameter
            // When ImageTypeLimit is omitted the server's default applies, documented as 1 per
            // image type. Sending 0 is a real value and is passed through.
            if (imageTypeLimit != null)
                restRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true); // query parameter
            if (enableImageTypes != null)
                restRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true); // query parameter
            // UserId both filters the results and attaches that user's data. Leaving it null
            // requests results without a user context.
            if (userId != null) restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            // When Limit is omitted the server's default applies, documented as 12. There is no
            // client-side range check, so negative values are passed through.
            if (limit != null) restRequest.AddQueryParameter("Limit", ApiClient.ParameterToString(limit), true); // query parameter
            // Fields is sent as a single encoded string, so a comma-separated list reaches the
            // server as one value.
            if (fields != null) restRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(restRequest).ConfigureAwait(false);

            // The typed result is deserialised as QueryResultBaseItemDto. On failure the Data
            // property may be empty while the status and error fields carry the cause.
            return response;
        }

        /// <summary>
        ///     Gets similar items
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The item id.</param>
        /// <param name="includeItemTypes">
        ///     Optional. Filter by item type. Allows multiple, comma delimited. (optional, default to
        ///     Movie,Series)
        /// </param>
        /// <param name="enableImages">Optional, include image information in output (optional, default to true)</param>
        /// <param name="enableUserData">
        ///     Optional, include user data (including play state and favorite status) (optional, default to
        ///     true)
        /// </param>
        /// <param name="imageTypeLimit">
        ///     Optional, the max number of images to return, per image type
        ///     (optional, default to 1)
        /// </param>
        /// <param name="enableImageTypes">
        ///     Optional. The image types to include in the output. (optional, default to
        ///     Backdrop,Primary)
        /// </param>
        /// <param name="userId">Optional. Filter by user id, and attach user data (optional)</param>
        /// <param name="limit">Optional. The maximum number of records to return (optional, default to 12)</param>
        /// <param name="fields">
        ///     Optional. Specify additional fields of information to return in the output.
        ///     (optional, default to Overview,Genres,People,Tags,Studios,Taglines,Chapters)
        /// </param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultBaseItemDto>>
            GetArtistsByIdSimilar(String id, String includeItemTypes, bool? enableImages, bool? enableUserData,
                int? imageTypeLimit, String enableImageTypes, String userId, int? limit, String fields)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetArtistsByIdSimilar");

            // This uses the same parameter set as the album variant; only the route prefix
            // differs. Keep the two in step when adding filters.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Artists/{Id}/Similar",
            };
            // This binds the checked id into the {Id} segment of the artist route.
            if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // The item type filter is optional; null means the server chooses the types.
            if (includeItemTypes != null)
                restRequest.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes), true); // query parameter
            // This is sent only when set, so the server-side default of true holds when null.
            if (enableImages != null) restRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true); // query parameter
            // This is omitted when null, leaving the server to decide whether play state is
            // included.
            if (enableUserData != null) restRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true); // query parameter
            // This caps images per type. It is sent only when non-null.
            if (imageTypeLimit != null)
                restRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true); // query parameter
            // The image type list is optional. When null, the server default of Backdrop,Primary
            // applies.
            if (enableImageTypes != null)
                restRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true); // query parameter
            // This is optional, and without it no user data is attached.
            if (userId != null) restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            // The maximum record count is sent only when given.
            if (limit != null) restRequest.AddQueryParameter("Limit", ApiClient.ParameterToString(limit), true); // query parameter
            // The extra fields are forwarded as one encoded string.
            if (fields != null) restRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(restRequest).ConfigureAwait(false);

            // The response is returned without status inspection.
            return response;
        }

        /// <summary>
        ///     Gets similar games.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The item id.</param>
        /// <param name="includeItemTypes">
        ///     Optional. Filter by item type. Allows multiple, comma delimited. (optional, default to
        ///     Movie,Series)
        /// </param>
        /// <param name="enableImages">Optional, include image information in output (optional, default to true)</param>
        /// <param name="enableUserData">
        ///     Optional, include user data (including play state and favorite status) (optional, default to
        ///     true)
        /// </param>
        /// <param name="imageTypeLimit">
        ///     Optional, the max number of images to return, per image type
        ///     (optional, default to 1)
        /// </param>
        /// <param name="enableImageTypes">
        ///     Optional. The image types to include in the output. (optional, default to
        ///     Backdrop,Primary)
        /// </param>
        /// <param name="userId">Optional. Filter by user id, and attach user data (optional)</param>
        /// <param name="limit">Optional. The maximum number of records to return (optional, default to 12)</param>
        /// <param name="fields">
        ///     Optional. Specify additional fields of information to return in the output.
        ///     (optional, default to Overview,Genres,People,Tags,Studios,Taglines,Chapters)
        /// </param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultBaseItemDto>>
            GetGamesByIdSimilar(String id, String includeItemTypes, bool? enableImages, bool? enableUserData,
                int? imageTypeLimit, String enableImageTypes, String userId, int? limit, String fields)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetGamesByIdSimilar");

            // This is the games route. It is otherwise identical to the other Similar calls in its
            // query parameters and result type.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Games/{Id}/Similar",
            };
            // This binds the checked id into the {Id} segment of the games route.
            if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // The item type filter is optional and is omitted when null.
            if (includeItemTypes != null)
                restRequest.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes), true); // query parameter
            // Images are included only if the caller says so; otherwise the server default
            // applies.
            if (enableImages != null) restRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true); // query parameter
            // User data is sent only when non-null.
            if (enableUserData != null) restRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true); // query parameter
            // This is the per-type image cap and is optional.
            if (imageTypeLimit != null)
                restRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true); // query parameter
            // The image type selection is optional.
            if (enableImageTypes != null)
                restRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true); // query parameter
            // The user context is optional.
            if (userId != null) restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            // The record cap is optional.
            if (limit != null) restRequest.AddQueryParameter("Limit", ApiClient.ParameterToString(limit), true); // query parameter
            // The extra output fields are optional.
            if (fields != null) restRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(restRequest).ConfigureAwait(false);

            // HTTP or transport failures surface only in the returned response.
            return response;
        }

        /// <summary>
        ///     Gets all parents of an item.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="userId">User id</param>
        /// <param name="id">The item id.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<List<BaseItemDto>>>
            GetItemsByIdAncestors(String userId, String id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetItemsByIdAncestors");

            // The ancestor list comes back as a bare JSON array, hence the List<BaseItemDto>
            // result rather than a query wrapper.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Items/{Id}/Ancestors",
            };
            // Only the id is required here. The null check above means this branch always runs.
            if (id != null)
                restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // UserId is optional even though it is the first argument. Pass null to ask for
            // ancestors without a user context.
            if (userId != null)
                restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter


            // make the HTTP request
            var response = await ApiClient.RestClient
                .ExecuteAsync<List<BaseItemDto>>(restRequest)
                .ConfigureAwait(false);

            // An empty list is a valid result for an item with no parents. A failed call is
            // reported through the response instead.
            return response;
        }

        /// <summary>
        ///     Gets critic review for an item
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The item id.</param>
        /// <param name="startIndex">Optional. The record index to start at. All items with a lower index will be dropped from the results.</param>
        /// <param name="limit">Optional. The maximum number of records to return</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultBaseItemDto>>
            GetItemsByIdCriticreviews(String id, int? startIndex, int? limit)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetItemsByIdCriticreviews");

            // Reviews are paged with StartIndex and Limit. Neither is validated client-side.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Items/{Id}/CriticReviews",
            };
           // The checked id fills the {Id} segment.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // Records below StartIndex are dropped by the server. When this is omitted, paging
            // starts at the server's default.
            if (startIndex != null)
                restRequest.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex), true); // query parameter
            // When Limit is omitted the server decides how many reviews to return.
            if (limit != null)
                restRequest.AddQueryParameter("Limit", ApiClient.ParameterToString(limit), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(restRequest).ConfigureAwait(false);

            // The review page is deserialised as a generic query result.
            return response;
        }

        /// <summary>
        ///     Deletes items Deletes an item from the library and filesystem. These files can&#39;t be recovered unless you have
        ///     a backup.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Item id</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<LibraryDeleteInfo>>
            GetItemsByIdDeleteinfo(String id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetItemsByIdDeleteinfo");

            // Despite the summary, this is a GET and deletes nothing. It only fetches the
            // LibraryDeleteInfo for the item, so it is safe to call before deciding on a delete.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Items/{Id}/DeleteInfo",
            };
           // The checked id fills the {Id} segment.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<LibraryDeleteInfo>(restRequest).ConfigureAwait(false);

            // The delete info is returned unvalidated; check the status before trusting Data.
            return response;
        }

        /// <summary>
        ///     Downloads item media
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Item Id</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetItemsByIdDownload(String id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetItemsByIdDownload");

            // This route returns media content, but the response is typed as Object. Callers
            // needing the bytes should read the raw content on the response rather than Data.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Items/{Id}/Download",
            };
           // The id is bound into the path. It is required and was already checked.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<Object>(restRequest).ConfigureAwait(false);

            // The whole body is held in the response, so large files are buffered in memory by
            // this call.
            return response;
        }

        /// <summary>
        ///     Gets the original file of an item.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Item id</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetItemsByIdFile(String id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetItemsByIdFile");

            // This serves the original file. As with Download, the useful payload is the raw
            // response content, not the deserialised Object.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Items/{Id}/File",
            };
           // The checked id fills the {Id} segment.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<Object>(restRequest).ConfigureAwait(false);

            // This is returned unchecked; a missing item shows up as a non-success status.
            return response;
        }

        /// <summary>
        ///     Gets similar items
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The item id.</param>
        /// <param name="includeItemTypes">
        ///     Optional. Filter by item type. Allows multiple, comma delimited. (optional, default to
        ///     Movie,Series)
        /// </param>
        /// <param name="enableImages">Optional, include image information in output (optional, default to true)</param>
        /// <param name="enableUserData">
        ///     Optional, include user data (including play state and favorite status) (optional, default to
        ///     true)
        /// </param>
        /// <param name="imageTypeLimit">
        ///     Optional, the max number of images to return, per image type
        ///     (optional, default to 1)
        /// </param>
        /// <param name="enableImageTypes">
        ///     Optional. The image types to include in the output. (optional, default to
        ///     Backdrop,Primary)
        /// </param>
        /// <param name="userId">Optional. Filter by user id, and attach user data (optional)</param>
        /// <param name="limit">Optional. The maximum number of records to return (optional, default to 12)</param>
        /// <param name="fields">
        ///     Optional. Specify additional fields of information to return in the output.
        ///     (optional, default to Overview,Genres,People,Tags,Studios,Taglines,Chapters)
        /// </param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultBaseItemDto>>
            GetItemsByIdSimilar(String id, String includeItemTypes, bool? enableImages, bool? enableUserData,
                int? imageTypeLimit, String enableImageTypes, String userId, int? limit, String fields)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetItemsByIdSimilar");

            // This is the generic Items route for similar items. It takes the same query shape as
            // the typed routes above.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Items/{Id}/Similar",
            };
           // The checked id fills the {Id} segment.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // This is optional and is omitted when null.
            if (includeItemTypes != null)
                restRequest.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes), true); // query parameter
            // This is optional and is omitted when null.
            if (enableImages != null) restRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true); // query parameter
            // This is optional and is omitted when null.
            if (enableUserData != null) restRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true); // query parameter
            // This is optional and is omitted when null.
            if (imageTypeLimit != null)
                restRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true); // query parameter
            // This is optional and is omitted when null.
            if (enableImageTypes != null)
                restRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true); // query parameter
            // This is optional and is omitted when null.
            if (userId != null) restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            // This is optional and is omitted when null.
            if (limit != null) restRequest.AddQueryParameter("Limit", ApiClient.ParameterToString(limit), true); // query parameter
            // This is optional and is omitted when null.
            if (fields != null) restRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(restRequest).ConfigureAwait(false);

            // Failures are carried in the response, not thrown.
            return response;
        }

        /// <summary>
        ///     Gets all theme media for an item.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="userId">Optional. Filter by user id, and attach user data</param>
        /// <param name="id">The item id.</param>
        /// <param name="inheritFromParent">Determines whether or not parent theme media should be searched for. (optional)</param>
        /// <param name="enableImages">Optional, include image information in output (optional, default to true)</param>
        /// <param name="imageTypeLimit">Optional, the max number of images to return, per image type (optional)</param>
        /// <param name="enableImageTypes">Optional. The image types to include in the output. (optional)</param>
        /// <param name="enableUserData">
        ///     Optional, include user data (including play state and favorite status) (optional, default to
        ///     true)
        /// </param>
        /// <param name="fields">Optional. Specify additional fields of information to return in the output.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<AllThemeMediaResult>>
            GetItemsByIdThememedia(String userId, String id, bool? inheritFromParent, bool? enableImages,
                int? imageTypeLimit, String enableImageTypes, bool? enableUserData, String fields)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetItemsByIdThememedia");

            // All theme media, both songs and videos, come back in one AllThemeMediaResult. Note
            // that userId precedes id in the argument order, unlike the Similar calls.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Items/{Id}/ThemeMedia",
            };
           // Only id is required; it fills the {Id} segment.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // This is optional and is sent only when non-null.
            if (userId != null) restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            // When InheritFromParent is true, the server also searches parent items for theme
            // media. When null, the server default applies.
            if (inheritFromParent != null)
                restRequest.AddQueryParameter("InheritFromParent", ApiClient.ParameterToString(inheritFromParent), true); // query parameter
            // This is optional.
            if (enableImages != null) restRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true); // query parameter
            // This has no documented default here, so the server decides when it is omitted.
            if (imageTypeLimit != null)
                restRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true); // query parameter
            // This is optional.
            if (enableImageTypes != null)
                restRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true); // query parameter
            // This is optional; the documented default is true.
            if (enableUserData != null) restRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true); // query parameter
            // This is optional.
            if (fields != null) restRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<AllThemeMediaResult>(restRequest).ConfigureAwait(false);

            // The combined result is returned unchecked.
            return response;
        }

        /// <summary>
        ///     Gets all theme songs for an item.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="userId">Optional. Filter by user id, and attach user data</param>
        /// <param name="id">The item id.</param>
        /// <param name="inheritFromParent">Determines whether or not parent theme media should be searched for. (optional)</param>
        /// <param name="enableImages">Optional, include image information in output (optional, default to true)</param>
        /// <param name="imageTypeLimit">Optional, the max number of images to return, per image type (optional)</param>
        /// <param name="enableImageTypes">Optional. The image types to include in the output. (optional)</param>
        /// <param name="enableUserData">
        ///     Optional, include user data (including play state and favorite status) (optional, default to
        ///     true)
        /// </param>
        /// <param name="fields">Optional. Specify additional fields of information to return in the output.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<ThemeMediaResult>>
            GetItemsByIdThemesongs(String userId, String id, bool? inheritFromParent, bool? enableImages,
                int? imageTypeLimit, String enableImageTypes, bool? enableUserData, String fields)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetItemsByIdThemesongs");

            // This is the songs-only counterpart of ThemeMedia. Its argument order and optional
            // parameters are the same.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Items/{Id}/ThemeSongs",
            };
           // The checked id fills the {Id} segment.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // This is optional.
            if (userId != null) restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            // This controls whether parent theme songs are considered. It is omitted when null.
            if (inheritFromParent != null)
                restRequest.AddQueryParameter("InheritFromParent", ApiClient.ParameterToString(inheritFromParent), true); // query parameter
            // This is optional.
            if (enableImages != null) restRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true); // query parameter
            // This is optional.
            if (imageTypeLimit != null)
                restRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true); // query parameter
            // This is optional.
            if (enableImageTypes != null)
                restRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true); // query parameter
            // This is optional.
            if (enableUserData != null) restRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true); // query parameter
            // This is optional.
            if (fields != null) restRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<ThemeMediaResult>(restRequest).ConfigureAwait(false);

            // The ThemeMediaResult is returned as received.
            return response;
        }

        /// <summary>
        ///     Gets all theme videos for an item.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="userId">Optional. Filter by user id, and attach user data</param>
        /// <param name="id">The item id.</param>
        /// <param name="inheritFromParent">Determines whether or not parent theme media should be searched for. (optional)</param>
        /// <param name="enableImages">Optional, include image information in output (optional, default to true)</param>
        /// <param name="imageTypeLimit">Optional, the max number of images to return, per image type (optional)</param>
        /// <param name="enableImageTypes">Optional. The image types to include in the output. (optional)</param>
        /// <param name="enableUserData">
        ///     Optional, include user data (including play state and favorite status) (optional, default to
        ///     true)
        /// </param>
        /// <param name="fields">Optional. Specify additional fields of information to return in the output.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<ThemeMediaResult>>
            GetItemsByIdThemevideos(String userId, String id, bool? inheritFromParent, bool? enableImages,
                int? imageTypeLimit, String enableImageTypes, bool? enableUserData, String fields)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetItemsByIdThemevideos");

            // This is the videos-only counterpart of ThemeSongs, with the same ThemeMediaResult
            // type.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Items/{Id}/ThemeVideos",
            };
           // The checked id fills the {Id} segment.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // This is optional.
            if (userId != null) restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            // This controls whether parent theme videos are considered.
            if (inheritFromParent != null)
                restRequest.AddQueryParameter("InheritFromParent", ApiClient.ParameterToString(inheritFromParent), true); // query parameter
            // This is optional.
            if (enableImages != null) restRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true); // query parameter
            // This is optional.
            if (imageTypeLimit != null)
                restRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true); // query parameter
            // This is optional.
            if (enableImageTypes != null)
                restRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true); // query parameter
            // This is optional.
            if (enableUserData != null) restRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true); // query parameter
            // This is optional.
            if (fields != null) restRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<ThemeMediaResult>(restRequest).ConfigureAwait(false);

            // This is returned without a status check.
            return response;
        }

        /// <summary>
        ///     Get item counts.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="userId">Optional. Get counts from a specific user&#39;s library.</param>
        /// <param name="isFavorite">
        ///     Optional. Get counts of favorite items.
        /// </param>
        /// <returns>ItemCounts</returns>
        public async System.Threading.Tasks.Task<RestResponse<ItemCounts>>
            GetItemsCounts(String userId, bool? isFavorite)
        {
            // No parameter is required. With both arguments null, the request asks for counts over
            // the whole library with no user or favorite filter.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Items/Counts",
            };
            // When a user is given, counts are limited to that user's library.
            if (userId != null) restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            // Only a non-null value is sent, so false is distinct from "no favorite filter".
            if (isFavorite != null) restRequest.AddQueryParameter("IsFavorite", ApiClient.ParameterToString(isFavorite), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<ItemCounts>(restRequest).ConfigureAwait(false);

            // The counts are deserialised as ItemCounts. Check the status before reading Data.
            return response;
        }

        /// <summary>
        ///     List intro files.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<List<PersistenceIntroDebugInfo>>>
            GetItemsIntros()
        {
            // This takes no parameters; the route is fixed.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Items/Intros",
            };
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient
                .ExecuteAsync<List<PersistenceIntroDebugInfo>>(restRequest)
                .ConfigureAwait(false);

            // The result is a plain JSON array of intro entries; an empty list is valid.
            return response;
        }

        /// <summary>
        ///     Gets the available options.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<LibraryLibraryOptionsResult>>
            GetLibrariesAvailableoptions()
        {
            // This takes no parameters and is a read-only query of the available library options.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Libraries/AvailableOptions",
            };
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient
                .ExecuteAsync<LibraryLibraryOptionsResult>(restRequest)
                .ConfigureAwait(false);

            // The options come back in one wrapper object.
            return response;
        }

        /// <summary>
        ///     Get media folders.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="isHidden">Optional. Filter by folders that are marked hidden, or not.</param>
        /// <returns>QueryResultBaseItemDto</returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultBaseItemDto>>
            GetLibraryMediafolders(bool? isHidden)
        {
            // Only the hidden-folder filter is optional. When null, both hidden and visible
            // folders are requested.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Library/MediaFolders",
            };
            // True and false each narrow the result; only null leaves it unfiltered.
            if (isHidden != null) restRequest.AddQueryParameter("IsHidden", ApiClient.ParameterToString(isHidden), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(restRequest).ConfigureAwait(false);

            // The folders come back in the shared query-result shape.
            return response;
        }

        /// <summary>
        ///     Gets the physical paths.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<List<string>>>
            GetLibraryPhysicalpaths()
        {
            // This takes no parameters. The server returns path strings as a JSON array.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Library/PhysicalPaths",
            };
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<List<string>>(restRequest).ConfigureAwait(false);

            // The paths are returned as the server sends them, with no normalisation here.
            return response;
        }

        /// <summary>
        ///     Get list of selectable media folder.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<List<LibraryMediaFolder>>>
            GetLibrarySelectablemediafolders()
        {
            // This is a fixed route with no parameters.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Library/SelectableMediaFolders",
            };
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient
                .ExecuteAsync<List<LibraryMediaFolder>>(restRequest)
                .ConfigureAwait(false);

            // The list may be empty when no folders are selectable.
            return response;
        }

        /// <summary>
        ///     Gets movie similar to a given movie.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The item id.</param>
        /// <param name="includeItemTypes">
        ///     Optional. Filter by item type. Allows multiple, comma delimited. (optional, default to
        ///     Movie,Series)
        /// </param>
        /// <param name="enableImages">Optional, include image information in output (optional, default to true)</param>
        /// <param name="enableUserData">
        ///     Optional, include user data (including play state and favorite status) (optional, default to
        ///     true)
        /// </param>
        /// <param name="imageTypeLimit">
        ///     Optional, the max number of images to return, per image type
        ///     (optional, default to 1)
        /// </param>
        /// <param name="enableImageTypes">
        ///     Optional. The image types to include in the output. (optional, default to
        ///     Backdrop,Primary)
        /// </param>
        /// <param name="userId">Optional. Filter by user id, and attach user data (optional)</param>
        /// <param name="limit">Optional. The maximum number of records to return (optional, default to 12)</param>
        /// <param name="fields">
        ///     Optional. Specify additional fields of information to return in the output.
        ///     (optional, default to Overview,Genres,People,Tags,Studios,Taglines,Chapters)
        /// </param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultBaseItemDto>>
            GetMoviesByIdSimilar(String id, String includeItemTypes, bool? enableImages, bool? enableUserData,
                int? imageTypeLimit, String enableImageTypes, String userId, int? limit, String fields)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetMoviesByIdSimilar");

            // This is the movie route of the Similar family. Its query parameters are shared with
            // the other variants.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Movies/{Id}/Similar",
            };
           // The checked id fills the {Id} segment.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // This is optional.
            if (includeItemTypes != null)
                restRequest.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes), true); // query parameter
            // This is optional.
            if (enableImages != null) restRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true); // query parameter
            // This is optional.
            if (enableUserData != null) restRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true); // query parameter
            // This is optional.
            if (imageTypeLimit != null)
                restRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true); // query parameter
            // This is optional.
            if (enableImageTypes != null)
                restRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true); // query parameter
            // This is optional.
            if (userId != null) restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            // This is optional.
            if (limit != null) restRequest.AddQueryParameter("Limit", ApiClient.ParameterToString(limit), true); // query parameter
            // This is optional.
            if (fields != null) restRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(restRequest).ConfigureAwait(false);

            // This is returned unchecked.
            return response;
        }

        /// <summary>
        ///     Gets episodes similar to a given series.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The item id.</param>
        /// <param name="includeItemTypes">
        ///     Optional. Filter by item type. Allows multiple, comma delimited. (optional, default to
        ///     Movie,Series)
        /// </param>
        /// <param name="enableImages">Optional, include image information in output (optional, default to true)</param>
        /// <param name="enableUserData">
        ///     Optional, include user data (including play state and favorite status) (optional, default to
        ///     true)
        /// </param>
        /// <param name="imageTypeLimit">
        ///     Optional, the max number of images to return, per image type
        ///     (optional, default to 1)
        /// </param>
        /// <param name="enableImageTypes">
        ///     Optional. The image types to include in the output. (optional, default to
        ///     Backdrop,Primary)
        /// </param>
        /// <param name="userId">Optional. Filter by user id, and attach user data (optional)</param>
        /// <param name="limit">Optional. The maximum number of records to return (optional, default to 12)</param>
        /// <param name="fields">
        ///     Optional. Specify additional fields of information to return in the output.
        ///     (optional, default to Overview,Genres,People,Tags,Studios,Taglines,Chapters)
        /// </param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultBaseItemDto>>
            GetShowsByIdSimilar(String id, String includeItemTypes, bool? enableImages, bool? enableUserData,
                int? imageTypeLimit, String enableImageTypes, String userId, int? limit, String fields)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetShowsByIdSimilar");

            // This is the shows route of the Similar family. The id is the series item.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Shows/{Id}/Similar",
            };
           // The checked id fills the {Id} segment.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // This is optional.
            if (includeItemTypes != null)
                restRequest.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes), true); // query parameter
            // This is optional.
            if (enableImages != null) restRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true); // query parameter
            // This is optional.
            if (enableUserData != null) restRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true); // query parameter
            // This is optional.
            if (imageTypeLimit != null)
                restRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true); // query parameter
            // This is optional.
            if (enableImageTypes != null)
                restRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true); // query parameter
            // This is optional.
            if (userId != null) restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            // This is optional.
            if (limit != null) restRequest.AddQueryParameter("Limit", ApiClient.ParameterToString(limit), true); // query parameter
            // This is optional.
            if (fields != null) restRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(restRequest).ConfigureAwait(false);

            // This is returned unchecked.
            return response;
        }

        /// <summary>
        ///     Gets trailers similar to a given item.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The item id.</param>
        /// <param name="includeItemTypes">
        ///     Optional. Filter by item type. Allows multiple, comma delimited. (optional, default to
        ///     Movie,Series)
        /// </param>
        /// <param name="enableImages">Optional, include image information in output (optional, default to true)</param>
        /// <param name="enableUserData">
        ///     Optional, include user data (including play state and favorite status) (optional, default to
        ///     true)
        /// </param>
        /// <param name="imageTypeLimit">
        ///     Optional, the max number of images to return, per image type
        ///     (optional, default to 1)
        /// </param>
        /// <param name="enableImageTypes">
        ///     Optional. The image types to include in the output. (optional, default to
        ///     Backdrop,Primary)
        /// </param>
        /// <param name="userId">Optional. Filter by user id, and attach user data (optional)</param>
        /// <param name="limit">Optional. The maximum number of records to return (optional, default to 12)</param>
        /// <param name="fields">
        ///     Optional. Specify additional fields of information to return in the output.
        ///     (optional, default to Overview,Genres,People,Tags,Studios,Taglines,Chapters)
        /// </param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultBaseItemDto>>
            GetTrailersByIdSimilar(String id, String includeItemTypes, bool? enableImages, bool? enableUserData,
                int? imageTypeLimit, String enableImageTypes, String userId, int? limit, String fields)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(
                    "Missing required parameter 'id' when calling LibraryServiceApi->GetTrailersByIdSimilar");

            // This is the trailers route of the Similar family.
            var restRequest = new RestRequest
            {
                Method = Method.Get,
                Resource = "/Trailers/{Id}/Similar",
            };
            // The checked id fills the {Id} segment.
            if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // This is optional.
            if (includeItemTypes != null)
                restRequest.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes), true); // query parameter
            // This is optional.
            if (enableImages != null) restRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true); // query parameter
            // This is optional.
            if (enableUserData != null) restRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true); // query parameter
            // This is optional.
            if (imageTypeLimit != null)
                restRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true); // query parameter
            // This is optional.
            if (enableImageTypes != null)
                restRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true); // query parameter
            // This is optional.
            if (userId != null) restRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            // This is optional.
            if (limit != null) restRequest.AddQueryParameter("Limit", ApiClient.ParameterToString(limit), true); // query parameter
            // This is optional.
            if (fields != null) restRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(restRequest).ConfigureAwait(false);

            // This is returned unchecked.
            return response;
        }

        /// <summary>
        ///     Deletes items Deletes an item from the library and filesystem. These files can&#39;t be recovered unless you have
        ///     a backup.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Item Id</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> 
            PostItemsByIdDelete(String id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling LibraryServiceApi->PostItemsByIdDelete");

            // This is the POST form of the single-item delete, for clients that cannot send
            // DELETE. It is just as irreversible as DeleteItemsById.
            var restRequest = new RestRequest
            {
                Method = Method.Post,
                Resource = "/Items/{Id}/Delete",
            };
           // The checked id fills the {Id} segment.
           if (id != null) restRequest.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<object>(restRequest).ConfigureAwait(false);

            // Success or failure is known only from the response status.
            return response;
        }

        /// <summary>
        ///     Deletes items Deletes an item from the library and filesystem. These files can&#39;t be recovered unless you have
        ///     a backup.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ids">Ids Found In Emby.Service.Deleteitems[]</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> 
            PostItemsDelete(String ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
                throw new ApiException("Missing required parameter 'ids' when calling LibraryServiceApi->PostItemsDelete");

            // This is the POST form of the multi-item delete, matching DeleteItems. The ids travel
            // in the query string, not the body.
            var restRequest = new RestRequest
            {
                Method = Method.Post,
                Resource = "/Items/Delete",
            };
           // The value is always present after the null check above, and it is URL-encoded.
           if (ids != null) restRequest.AddQueryParameter("Ids", ApiClient.ParameterToString(ids), true); // query parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<object>(restRequest).ConfigureAwait(false);

            // This is returned unchecked, and any files already removed stay removed.
            return response;
        }

        /// <summary>
        ///     Reports that new movies have been added by an external source.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body">Array of known updated media paths</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> 
            PostLibraryMediaUpdated(LibraryPostUpdatedMedia body)
        {
            // verify the required parameter 'body' is set
            if (body == null)
                throw new ApiException("Missing required parameter 'body' when calling LibraryServiceApi->PostLibraryMediaUpdated");

            // This is the only call here with a request body. A null body is rejected above,
            // before any request is built.
            var restRequest = new RestRequest
            {
                Method = Method.Post,
                Resource = "/Library/Media/Updated",
            };
           // The model is serialised as JSON by RestSharp's configured serializer, which also sets
           // the content type.
           if (body != null) restRequest.AddJsonBody(body); // http body (model) parameter
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<object>(restRequest).ConfigureAwait(false);

            // An empty or failed reply appears in the response, not as an exception.
            return response;
        }

        /// <summary>
        ///     Reports that new movies have been added by an external source.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> 
            PostLibraryMoviesAdded()
        {
            // This notification carries no payload; the server works out what changed.
            var restRequest = new RestRequest
            {
                Method = Method.Post,
                Resource = "/Library/Movies/Added",
            };
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<object>(restRequest).ConfigureAwait(false);

            // This is returned unchecked.
            return response;
        }

        /// <summary>
        ///     Reports that new movies have been added by an external source.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> 
            PostLibraryMoviesUpdated()
        {
            // This is a payload-free notification, like MoviesAdded.
            var restRequest = new RestRequest
            {
                Method = Method.Post,
                Resource = "/Library/Movies/Updated",
            };
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<object>(restRequest).ConfigureAwait(false);

            // This is returned unchecked.
            return response;
        }

        /// <summary>
        ///     Starts a library scan.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> 
            PostLibraryRefresh()
        {
            // This starts a scan and returns without waiting for it to finish. Completion is not
            // reported by this call.
            var restRequest = new RestRequest
            {
                Method = Method.Post,
                Resource = "/Library/Refresh",
            };
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<object>(restRequest).ConfigureAwait(false);

            // The response reflects only whether the scan request was accepted.
            return response;
        }

        /// <summary>
        ///     Reports that new episodes of a series have been added by an external source.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> 
            PostLibrarySeriesAdded()
        {
            // This is a payload-free notification for series additions.
            var restRequest = new RestRequest
            {
                Method = Method.Post,
                Resource = "/Library/Series/Added",
            };
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<object>(restRequest).ConfigureAwait(false);

            // This is returned unchecked.
            return response;
        }

        /// <summary>
        ///     Reports that new episodes of a series have been added by an external source.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> 
            PostLibrarySeriesUpdated()
        {
            // This is a payload-free notification for series updates.
            var restRequest = new RestRequest
            {
                Method = Method.Post,
                Resource = "/Library/Series/Updated",
            };
       
            
            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<object>(restRequest).ConfigureAwait(false);

            // This is returned unchecked.
            return response;
        }
    }
}
