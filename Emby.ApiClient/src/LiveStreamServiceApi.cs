/*
 * Wraps the server's live-TV streaming HTTP routes, with one async method per route and verb, for
 * two resource families: LiveRecordings and LiveStreamFiles. Every method follows the same path.
 * It rejects null required arguments with ApiException before touching the network, builds a
 * RestRequest from a route template, and fills the {Id}, {Segment} or {Container} placeholders as
 * URL segments. It then sends the request through the RestClient owned by the ApiClient given to
 * the constructor. The HEAD methods reuse the exact routes of their GET counterparts, so a caller
 * can probe a playlist or segment before downloading it.
 */
using System.Threading.Tasks;
using System;
using RestSharp;

using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class LiveStreamServiceApi : Client.IApiAccessor
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LiveStreamServiceApi"/> class
        /// using Api client
        /// </summary>
        /// <param name="apiClient">an instance of ApiClient</param>
        public LiveStreamServiceApi(Client.ApiClient apiClient)
        {
            // The client is stored once and never replaced. Every request built below goes through
            // its RestClient, so base address, default headers and serializer settings all come
            // from that shared instance.
            ApiClient = apiClient;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Reads the base address from the shared RestClient options instead of keeping a copy, so
        /// it reflects the client's current configuration.
        /// </summary>
        public string GetBasePath()
        {
            // The null-conditional yields null instead of throwing when no BaseUrl has been
            // configured.
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
        }

        /// <summary>
        /// Gets the API client.
        /// </summary>
        /// <value>The API client</value>
        public Client.ApiClient ApiClient { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Fetches one HLS segment of a live recording. Both arguments are required and are checked
        /// before any request object exists, so a null never reaches the network.
        /// </summary>
        public async Task<RestResponse<object>> GetLivetvLiverecordingsByIdHlsBySegment(string id, string segment)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->GetLivetvLiverecordingsByIdHlsBySegment");
             // verify the required parameter 'segment' is set
             if (segment == null) throw new ApiException("Missing required parameter 'segment' when calling LiveStreamServiceApi->GetLivetvLiverecordingsByIdHlsBySegment");

	        // The braces mark placeholders that RestSharp replaces with the UrlSegment parameters
	        // added below; a placeholder with no matching parameter is not substituted.
	        var path = "/LiveTv/LiveRecordings/{Id}/hls/{Segment}";
            var method = Method.Get;

	        var request = new RestRequest(path, method);
             // The final true asks RestSharp to URL-encode the value, so an id or segment
             // containing a slash or space stays inside one path segment instead of altering the
             // route.
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);
             // For example, id "abc" and segment "seg1.ts" produce the request path
             // /LiveTv/LiveRecordings/abc/hls/seg1.ts.
             if (segment != null) request.AddParameter("Segment", this.ApiClient.ParameterToString(segment), ParameterType.UrlSegment, true);

	        // The typed Data is only object, so the raw body, such as playlist text or segment
	        // bytes, is read through the response's content members. ConfigureAwait(false) lets
	        // the continuation run without the caller's synchronization context.
	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            // The response is returned as is. This method adds no status-code check of its own, so
            // the caller decides what a failure means.
            return response;
        }

        /// <summary>
        /// Requests the live.m3u8 playlist of a recording. Only the id varies; the file name is
        /// fixed in the route.
        /// </summary>
        public async Task<RestResponse<object>> GetLivetvLiverecordingsByIdHlsLiveM3u8(string id)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->GetLivetvLiverecordingsByIdHlsLiveM3u8");

	        var path = "/LiveTv/LiveRecordings/{Id}/hls/live.m3u8";
            var method = Method.Get;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Same shape as the live playlist call but targets master.m3u8; the two differ only in the
        /// fixed last path segment.
        /// </summary>
        public async Task<RestResponse<object>> GetLivetvLiverecordingsByIdHlsMasterM3u8(string id)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->GetLivetvLiverecordingsByIdHlsMasterM3u8");

	        var path = "/LiveTv/LiveRecordings/{Id}/hls/master.m3u8";
            var method = Method.Get;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Retrieves a recording's stream route. Unlike the LiveStreamFiles stream call further
        /// down, this route has no container extension.
        /// </summary>
        public async Task<RestResponse<object>> GetLivetvLiverecordingsByIdStream(string id)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->GetLivetvLiverecordingsByIdStream");

	        var path = "/LiveTv/LiveRecordings/{Id}/stream";
            var method = Method.Get;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Mirrors the LiveRecordings segment call under the LiveStreamFiles prefix, with identical
        /// argument checks and encoding.
        /// </summary>
        public async Task<RestResponse<object>> GetLivetvLivestreamfilesByIdHlsBySegment(string id, string segment)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->GetLivetvLivestreamfilesByIdHlsBySegment");
             // verify the required parameter 'segment' is set
             if (segment == null) throw new ApiException("Missing required parameter 'segment' when calling LiveStreamServiceApi->GetLivetvLivestreamfilesByIdHlsBySegment");

	        var path = "/LiveTv/LiveStreamFiles/{Id}/hls/{Segment}";
            var method = Method.Get;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);
             if (segment != null) request.AddParameter("Segment", this.ApiClient.ParameterToString(segment), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// LiveStreamFiles counterpart of the live.m3u8 request.
        /// </summary>
        public async Task<RestResponse<object>> GetLivetvLivestreamfilesByIdHlsLiveM3u8(string id)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->GetLivetvLivestreamfilesByIdHlsLiveM3u8");

	        var path = "/LiveTv/LiveStreamFiles/{Id}/hls/live.m3u8";
            var method = Method.Get;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// LiveStreamFiles counterpart of the master.m3u8 request.
        /// </summary>
        public async Task<RestResponse<object>> GetLivetvLivestreamfilesByIdHlsMasterM3u8(string id)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->GetLivetvLivestreamfilesByIdHlsMasterM3u8");

	        var path = "/LiveTv/LiveStreamFiles/{Id}/hls/master.m3u8";
            var method = Method.Get;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Both id and container are required, and the container becomes the file extension of the
        /// stream path.
        /// </summary>
        public async Task<RestResponse<object>> GetLivetvLivestreamfilesByIdStreamByContainer(string id, string container)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->GetLivetvLivestreamfilesByIdStreamByContainer");
             // verify the required parameter 'container' is set
             if (container == null) throw new ApiException("Missing required parameter 'container' when calling LiveStreamServiceApi->GetLivetvLivestreamfilesByIdStreamByContainer");

	        // The placeholder follows a literal dot, so id "abc" and container "ts" give
	        // /LiveTv/LiveStreamFiles/abc/stream.ts. A container that already starts with a dot
	        // would yield two dots.
	        var path = "/LiveTv/LiveStreamFiles/{Id}/stream.{Container}";
            var method = Method.Get;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);
             // Encoding is on here too, so a container value holding a slash or question mark
             // cannot add path segments or a query string.
             if (container != null) request.AddParameter("Container", this.ApiClient.ParameterToString(container), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Begins the HEAD variants. Each repeats a GET route above with Method.Head, so validation
        /// and path building are unchanged and only the verb differs.
        /// </summary>
        public async Task<RestResponse<object>> HeadLivetvLiverecordingsByIdHlsBySegment(string id, string segment)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->HeadLivetvLiverecordingsByIdHlsBySegment");
             // verify the required parameter 'segment' is set
             if (segment == null) throw new ApiException("Missing required parameter 'segment' when calling LiveStreamServiceApi->HeadLivetvLiverecordingsByIdHlsBySegment");

	        var path = "/LiveTv/LiveRecordings/{Id}/hls/{Segment}";
            // Under HTTP, a HEAD response carries headers such as status and content length but no
            // body, so Data and content are expected to be empty.
            var method = Method.Head;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);
             if (segment != null) request.AddParameter("Segment", this.ApiClient.ParameterToString(segment), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// HEAD probe of the recording's live playlist.
        /// </summary>
        public async Task<RestResponse<object>> HeadLivetvLiverecordingsByIdHlsLiveM3u8(string id)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->HeadLivetvLiverecordingsByIdHlsLiveM3u8");

	        var path = "/LiveTv/LiveRecordings/{Id}/hls/live.m3u8";
            var method = Method.Head;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// HEAD probe of the recording's master playlist.
        /// </summary>
        public async Task<RestResponse<object>> HeadLivetvLiverecordingsByIdHlsMasterM3u8(string id)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->HeadLivetvLiverecordingsByIdHlsMasterM3u8");

	        var path = "/LiveTv/LiveRecordings/{Id}/hls/master.m3u8";
            var method = Method.Head;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// HEAD probe of a single LiveStreamFiles segment; as with the GET form, both id and
        /// segment must be non-null.
        /// </summary>
        public async Task<RestResponse<object>> HeadLivetvLivestreamfilesByIdHlsBySegment(string id, string segment)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->HeadLivetvLivestreamfilesByIdHlsBySegment");
             // verify the required parameter 'segment' is set
             if (segment == null) throw new ApiException("Missing required parameter 'segment' when calling LiveStreamServiceApi->HeadLivetvLivestreamfilesByIdHlsBySegment");

	        var path = "/LiveTv/LiveStreamFiles/{Id}/hls/{Segment}";
            var method = Method.Head;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);
             if (segment != null) request.AddParameter("Segment", this.ApiClient.ParameterToString(segment), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// HEAD probe of the LiveStreamFiles live playlist.
        /// </summary>
        public async Task<RestResponse<object>> HeadLivetvLivestreamfilesByIdHlsLiveM3u8(string id)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->HeadLivetvLivestreamfilesByIdHlsLiveM3u8");

	        var path = "/LiveTv/LiveStreamFiles/{Id}/hls/live.m3u8";
            var method = Method.Head;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// HEAD probe of the LiveStreamFiles master playlist. This class has no HEAD form of either
        /// stream route.
        /// </summary>
        public async Task<RestResponse<object>> HeadLivetvLivestreamfilesByIdHlsMasterM3u8(string id)
        {
             // verify the required parameter 'id' is set
             if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveStreamServiceApi->HeadLivetvLivestreamfilesByIdHlsMasterM3u8");

	        var path = "/LiveTv/LiveStreamFiles/{Id}/hls/master.m3u8";
            var method = Method.Head;

	        var request = new RestRequest(path, method);
             if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment, true);

	        // The response passes through unchanged, as in every other method here, and status
	        // checking is left to the caller.
	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }
        #endregion
    }
}
