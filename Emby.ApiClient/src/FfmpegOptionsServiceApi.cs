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
    public class FfmpegOptionsServiceApi : IApiAccessor
    {
        public FfmpegOptionsServiceApi(ApiClient.Client.ApiClient apiClient)
        {
            // Every call here dereferences this client, so it must be non-null.
            ApiClient = apiClient;
        }

        /// <summary>
        /// Gets base path for this API instance
        /// </summary>
        /// <returns>Base URL</returns>
        public string GetBasePath()
        {
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
        }

        /// <summary>
        /// Gets the ApiClient
        /// </summary>
        public ApiClient.Client.ApiClient ApiClient { get; }

        /// <summary>
        /// Gets encoding ffmpeg options 
        /// </summary>
        /// <remarks>
        /// Gets encoding ffmpeg options 
        /// </remarks>
        public async Task<RestResponse<EditObjectContainer>> GetEncodingFfmpegoptions()
        {
            // Same path as the POST in PostEncodingFfmpegoptions, so the read and write endpoints
            // must change together.
            RestRequest request = new RestRequest("/Encoding/FfmpegOptions", Method.Get);
            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context.
            return await ApiClient.RestClient.ExecuteAsync<EditObjectContainer>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Updates encoding ffmpeg options 
        /// </summary>
        /// <remarks>
        /// Updates encoding ffmpeg options 
        /// </remarks>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body">New encoding options</param>
        public async Task<RestResponse<object>> PostEncodingFfmpegoptions(object body)
        {
            // verify the required parameter 'body' is set
            if (body == null)
                throw new ApiException("Missing required parameter 'body' when calling FfmpegOptionsServiceApi->PostEncodingFfmpegoptions");

            // AddJsonBody serializes body by its runtime type, since the parameter is only typed
            // object.
            RestRequest request = new RestRequest("/Encoding/FfmpegOptions", Method.Post);
            if (body != null)
                request.AddJsonBody(body);
            // The reply is read as object because no particular response shape is expected here.
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
    }
}
