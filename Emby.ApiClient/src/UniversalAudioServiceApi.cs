using RestSharp;
using System;
using System.Threading.Tasks;


using Emby.ApiClient.Client;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class UniversalAudioServiceApi : IApiAccessor
    {
        /// <summary>
        /// Every request made by this class goes through the RestClient held by the given
        /// ApiClient, so its base URL and options apply to all four calls.
        /// </summary>
        public UniversalAudioServiceApi(Emby.ApiClient.Client.ApiClient apiClient)  {
            this.ApiClient = apiClient;
        }
        
        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Returns null when the RestClient has no base URL configured.
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
        }

        /// <summary>
        /// Gets the API client.
        /// </summary>
        /// <value>An instance of the ApiClient</value>
        public Emby.ApiClient.Client.ApiClient ApiClient {get;}

        /// <summary>
        /// Gets an audio stream that has been optimized for direct playback using the supported methods given the available target headers Gets an audio stream that has been optimized for direct playback using the supported methods given the available target headers 
        /// </summary>
        /// <param name="id">Item id</param>
        /// <param name="deviceId">Device Id</param>
        /// <param name="startTimeTicks">Optional. Specify an initial offset for the stream, in ticks.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestSharp.RestResponse<System.Object>> GetAudioByIdUniversal (string id, string deviceId, long? startTimeTicks)
        { 
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling UniversalAudioServiceApi->GetAudioByIdUniversal");

            var path_ = "/Audio/{Id}/universal";
            var client_ = this.ApiClient;
            var request_ = new RestRequest(path_, Method.Get);
            // The name "Id" must match the {Id} placeholder in the path exactly, or the segment is
            // left unfilled and the literal braces are sent. The null test can never be false
            // here, since a null id has already thrown.
            if (id != null) request_.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment);  // path parameter
            // Query parameters are added only when non-null, so a missing deviceId or start offset
            // is left out of the URL rather than sent as an empty value.
            if (deviceId != null) request_.AddQueryParameter("DeviceId", this.ApiClient.ParameterToString(deviceId)); // query parameter
            // The offset is sent as a raw tick count; a tick is 100 nanoseconds, so 30 seconds is
            // 300,000,000. Zero is still sent, since only null is skipped.
            if (startTimeTicks != null) request_.AddQueryParameter("StartTimeTicks", this.ApiClient.ParameterToString(startTimeTicks)); // query parameter


            // ExecuteAsync reports transport and HTTP failures through the response rather than by
            // throwing, so callers must check the returned status; only a missing id or container
            // throws here. ConfigureAwait(false) keeps the continuation off the caller's
            // synchronization context, so a UI thread that blocks on this task does not deadlock.
            var response_ = await client_.RestClient.ExecuteAsync<System.Object>(request_).ConfigureAwait(false);
            // The cast only narrows the declared type; the body is requested as System.Object
            // because the endpoint returns an audio stream, not a typed model.
            return (RestSharp.RestResponse<System.Object>)response_;
        }

        /// <summary>
        /// Gets an audio stream that has been optimized for direct playback using the supported methods given the available target headers Gets an audio stream that has been optimized for direct playback using the supported methods given the available target headers 
        /// </summary>
        /// <param name="id">Item id</param>
        /// <param name="deviceId">Device Id</param>
        /// <param name="container">Container type (mp3, aac, etc).</param>
        /// <param name="startTimeTicks">Optional. Specify an initial offset for the stream, in ticks.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestSharp.RestResponse<System.Object>> GetAudioByIdUniversalByContainer (string id, string deviceId, string container, long? startTimeTicks)
        { 
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling UniversalAudioServiceApi->GetAudioByIdUniversalByContainer");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException("Missing required parameter 'container' when calling UniversalAudioServiceApi->GetAudioByIdUniversalByContainer");

            var path_ = "/Audio/{Id}/universal.{Container}";
            var client_ = this.ApiClient;
            var request_ = new RestRequest(path_, Method.Get);
            if (id != null) request_.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment);  // path parameter
            // "Container" fills the part after the dot, so "mp3" yields /Audio/{Id}/universal.mp3.
            // The value goes through ParameterToString like every other argument, so an empty
            // string passes the null check and leaves the path ending in a bare dot.
            if (container != null) request_.AddParameter("Container", this.ApiClient.ParameterToString(container), ParameterType.UrlSegment);  // path parameter
            if (deviceId != null) request_.AddQueryParameter("DeviceId", this.ApiClient.ParameterToString(deviceId)); // query parameter
            if (startTimeTicks != null) request_.AddQueryParameter("StartTimeTicks", this.ApiClient.ParameterToString(startTimeTicks)); // query parameter


            var response_ = await client_.RestClient.ExecuteAsync<System.Object>(request_).ConfigureAwait(false);
            return (RestSharp.RestResponse<System.Object>)response_;
        }

        /// <summary>
        /// Gets an audio stream that has been optimized for direct playback using the supported methods given the available target headers Gets an audio stream that has been optimized for direct playback using the supported methods given the available target headers 
        /// </summary>
        /// <param name="id">Item id</param>
        /// <param name="deviceId">Device Id</param>
        /// <param name="startTimeTicks">Optional. Specify an initial offset for the stream, in ticks.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestSharp.RestResponse<System.Object>> HeadAudioByIdUniversal (string id, string deviceId, long? startTimeTicks)
        { 
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling UniversalAudioServiceApi->HeadAudioByIdUniversal");

            var path_ = "/Audio/{Id}/universal";
            var client_ = this.ApiClient;
            // A HEAD request to the same path and parameters as GetAudioByIdUniversal returns only
            // headers, letting a caller check the stream's status and type without downloading the
            // audio.
            var request_ = new RestRequest(path_, Method.Head);
            if (id != null) request_.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment);  // path parameter
            if (deviceId != null) request_.AddQueryParameter("DeviceId", this.ApiClient.ParameterToString(deviceId)); // query parameter
            if (startTimeTicks != null) request_.AddQueryParameter("StartTimeTicks", this.ApiClient.ParameterToString(startTimeTicks)); // query parameter


            var response_ = await client_.RestClient.ExecuteAsync<System.Object>(request_).ConfigureAwait(false);
            return (RestSharp.RestResponse<System.Object>)response_;
        }

        /// <summary>
        /// Gets an audio stream that has been optimized for direct playback using the supported methods given the available target headers Gets an audio stream that has been optimized for direct playback using the supported methods given the available target headers 
        /// </summary>
        /// <param name="id">Item id</param>
        /// <param name="deviceId">Device Id</param>
        /// <param name="container">Container type (mp3, aac, etc).</param>
        /// <param name="startTimeTicks">Optional. Specify an initial offset for the stream, in ticks.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestSharp.RestResponse<System.Object>> HeadAudioByIdUniversalByContainer (string id, string deviceId, string container, long? startTimeTicks)
        { 
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling UniversalAudioServiceApi->HeadAudioByIdUniversalByContainer");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException("Missing required parameter 'container' when calling UniversalAudioServiceApi->HeadAudioByIdUniversalByContainer");

            var path_ = "/Audio/{Id}/universal.{Container}";
            var client_ = this.ApiClient;
            // Same path and parameters as GetAudioByIdUniversalByContainer but with HEAD, so the
            // response carries headers and no body.
            var request_ = new RestRequest(path_, Method.Head);
            if (id != null) request_.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment);  // path parameter
            if (container != null) request_.AddParameter("Container", this.ApiClient.ParameterToString(container), ParameterType.UrlSegment);  // path parameter
            if (deviceId != null) request_.AddQueryParameter("DeviceId", this.ApiClient.ParameterToString(deviceId)); // query parameter
            if (startTimeTicks != null) request_.AddQueryParameter("StartTimeTicks", this.ApiClient.ParameterToString(startTimeTicks)); // query parameter


            var response_ = await client_.RestClient.ExecuteAsync<System.Object>(request_).ConfigureAwait(false);
            return (RestSharp.RestResponse<System.Object>)response_;
        }
    }
}
