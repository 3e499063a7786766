using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;
using System.Collections.Generic;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class MoviesServiceApi : IApiAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MoviesServiceApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="apiClient">An instance of ApiClient</param>
        public MoviesServiceApi(Client.ApiClient apiClient)
        {
            // Every call made by this class goes through this client's RestClient, so its base URL
            // and settings apply to all requests.
            ApiClient = apiClient;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public string GetBasePath()
        {
            // Returns null rather than throwing when no base URL is configured.
            return ApiClient.RestClient.Options.BaseUrl?.ToString();
        }

        /// <summary>
        /// Gets the API client. This is the default API client for making HTTP calls.
        /// </summary>
        /// <value>The API client.</value>
        public Client.ApiClient ApiClient {get;}

        /// <summary>
        /// Gets movie recommendations for a specific user.
        /// </summary>
        /// <param name="categoryLimit">The max number of categories to return.</param>
        /// <param name="itemLimit">The max number of items to return per category.</param>
        /// <param name="userId">Optional. Filter by user id, and attach user data</param>
        /// <param name="parentId">Specify this to localize the search to a specific item or folder. Omit to use the root.</param>
        /// <param name="enableImages">Optional. Include image information in output</param>
        /// <param name="enableUserData">Optional. Include user data</param>
        /// <param name="imageTypeLimit">Optional, the max number of images to return, per image type</param>
        /// <param name="enableImageTypes">Optional. The image types to include in the output.</param>
        /// <returns>Task of List&lt;RecommendationDto&gt;</returns>
        public async System.Threading.Tasks.Task<RestResponse<List<RecommendationDto>>> GetMoviesRecommendations(int? categoryLimit, int? itemLimit, string userId, string parentId, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes)
        {
            // Every argument is optional, so there is no required-parameter check here.
            var path = "/Movies/Recommendations";
            var request = new RestRequest(path, Method.Get);
            // Each filter is added only when non-null, so omitted arguments leave the server's
            // defaults in place. For example, categoryLimit 5 with everything else null sends only
            // CategoryLimit.
            if (categoryLimit != null)
                request.AddQueryParameter("CategoryLimit", ApiClient.ParameterToString(categoryLimit), true);
            if (itemLimit != null)
                request.AddQueryParameter("ItemLimit", ApiClient.ParameterToString(itemLimit), true);
            if (userId != null)
                request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true);
            if (parentId != null)
                request.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId), true);
            if (enableImages != null)
                request.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true);
            if (enableUserData != null)
                request.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true);
            if (imageTypeLimit != null)
                request.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true);
            // The image types are sent as one string, so the caller must format the list.
            if (enableImageTypes != null)
                request.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true);

            // make the HTTP request
            var response = await ApiClient.RestClient.ExecuteAsync<List<RecommendationDto>>(request).ConfigureAwait(false);

            // Data holds the deserialized list only on success, so callers should check the
            // response status before using it.
            return response;
        }
    }
}
