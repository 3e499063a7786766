using System;
using System.Collections.Generic;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class PluginServiceApi : IApiAccessor 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginServiceApi"/> class.
        /// </summary>
        /// <param name="apiClient"> an instance of ApiClient</param>
        public PluginServiceApi(Emby.ApiClient.Client.ApiClient apiClient)
        {
            // Every request in this class runs through this client's RestClient, so its base URL
            // and default headers apply to all calls.
            this.ApiClient = apiClient;
        }
    
        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Returns null when no base URL is configured on the client.
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
        }

        /// <summary>
        /// Gets the instance of the API client
        /// </summary>
        /// <value>The API client</value>
        public Emby.ApiClient.Client.ApiClient ApiClient { get; }



        /// <summary>
        /// Uninstalls a plugin
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="id">Plugin id.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> DeletePluginsById (string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling PluginServiceApi->DeletePluginsById");
    
            var path_ = "/Plugins/{Id}";

            var request_ = new RestRequest(path_, Method.Delete);

                // The "Id" name must match the {Id} placeholder in the path, or the segment stays
                // unreplaced. RestSharp URL-encodes segment values, so ids with reserved
                // characters still form one segment.
                if (id != null) request_.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
    
    
            // make the HTTP request
            var response_ = await ApiClient.RestClient.ExecuteAsync<Object>(request_).ConfigureAwait(continueOnCapturedContext: false);
    
            // The response is returned whatever its status. RestSharp's ExecuteAsync reports HTTP
            // and transport failures through the response, not by throwing, so callers must check
            // IsSuccessful or StatusCode.
            return response_;
        }
    
        /// <summary>
        /// Gets a list of currently installed plugins
        /// </summary>
        /// <returns>Task of RestResponse with List&lt;PluginsPluginInfo&gt;</returns>
        public async System.Threading.Tasks.Task<RestResponse<List<PluginsPluginInfo>>> GetPlugins ()
        {
    
            var path_ = "/Plugins";

            var request_ = new RestRequest(path_, Method.Get);

    
    
            // make the HTTP request
            var response_ = await ApiClient.RestClient.ExecuteAsync<List<PluginsPluginInfo>>(request_).ConfigureAwait(continueOnCapturedContext: false);
    
            // Data holds the deserialized plugin list only when the body parses as a JSON array;
            // on an error status or unparsable body it may be null.
            return response_;
        }
    
        /// <summary>
        /// Gets plugin configuration
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="id">Plugin id.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetPluginsByIdConfiguration (string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling PluginServiceApi->GetPluginsByIdConfiguration");
    
            var path_ = "/Plugins/{Id}/Configuration";

            var request_ = new RestRequest(path_, Method.Get);

                if (id != null) request_.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
    
    
            // make the HTTP request
            var response_ = await ApiClient.RestClient.ExecuteAsync<Object>(request_).ConfigureAwait(continueOnCapturedContext: false);
    
            // Typed as Object, so no configuration model is bound; callers read Content for the
            // raw JSON.
            return response_;
        }
    
        /// <summary>
        /// Gets the plugin&#39;s thumb image.
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="id">Plugin id.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetPluginsByIdThumb (string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling PluginServiceApi->GetPluginsByIdThumb");
    
            var path_ = "/Plugins/{Id}/Thumb";

            var request_ = new RestRequest(path_, Method.Get);

                if (id != null) request_.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
    
    
            // make the HTTP request
            var response_ = await ApiClient.RestClient.ExecuteAsync<Object>(request_).ConfigureAwait(continueOnCapturedContext: false);
    
            // The thumb is image data, not JSON, so Data is not useful here; read RawBytes and the
            // content type from the response.
            return response_;
        }
    
        /// <summary>
        /// Updates plugin configuration
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="body">New plugin configuration.</param>
        /// <param name="id">Plugin id.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> PostPluginsByIdConfiguration (Object body, string id)
        {
            // verify the required parameter 'body' is set
            if (body == null)
                throw new ApiException("Missing required parameter 'body' when calling PluginServiceApi->PostPluginsByIdConfiguration");
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling PluginServiceApi->PostPluginsByIdConfiguration");
    
            // Same route as GetPluginsByIdConfiguration; the POST method is what makes this an
            // update rather than a read.
            var path_ = "/Plugins/{Id}/Configuration";

            var request_ = new RestRequest(path_, Method.Post);

                if (id != null) request_.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
                if (body != null)
                {
                    // Serialized as JSON with the client's configured serializer, which also sets
                    // the JSON content type.
                    request_.AddJsonBody(body); // http body (model) parameter
                }
    
    
            // make the HTTP request
            var response_ = await ApiClient.RestClient.ExecuteAsync<Object>(request_).ConfigureAwait(continueOnCapturedContext: false);
    
            return response_;
        }
    
        /// <summary>
        /// Uninstalls a plugin
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when a required parameter is missing</exception>
        /// <param name="id">Plugin id.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> PostPluginsByIdDelete (string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling PluginServiceApi->PostPluginsByIdDelete");
    
            // Uninstalls through a POST to the Delete sub-route instead of the HTTP DELETE used by
            // DeletePluginsById; the id is bound the same way.
            var path_ = "/Plugins/{Id}/Delete";

            var request_ = new RestRequest(path_, Method.Post);

                if (id != null) request_.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
    
    
            // make the HTTP request
            var response_ = await ApiClient.RestClient.ExecuteAsync<Object>(request_).ConfigureAwait(continueOnCapturedContext: false);
    
            return response_;
        }
    }
}
