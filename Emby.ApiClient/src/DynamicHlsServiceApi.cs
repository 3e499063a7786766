using System;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class DynamicHlsServiceApi : IApiAccessor
    {


    /// <summary>
    /// Initializes a new instance of the <see cref="DynamicHlsServiceApi"/> class.
    /// </summary>
    /// <param name="apiClient"> an instance of ApiClient</param>
        public DynamicHlsServiceApi(Client.ApiClient apiClient)
        {
            // Precondition: apiClient and its RestClient must be non-null. Every request method
            // dereferences ApiClient.RestClient, and nothing here checks it, so a null client only
            // fails at the first request. This class holds no state besides the client, so several
            // instances can share one ApiClient.
            this.ApiClient = apiClient;
        }
  


        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The ?. operator returns null when the client options carry no base URL, instead of
            // throwing. The request paths below are relative, for example
            // "/Audio/{Id}/master.m3u8", and are resolved against this base URL.
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
        }


        /// <summary>
        /// Gets the API client.
        /// </summary>
        /// <value>An instance of the ApiClient</value>
        public Client.ApiClient ApiClient {get;}


        /// <summary>
        /// Gets hls audio segment.
        /// </summary>
        /// <param name="segmentContainer">Segment container extension.</param>
        /// <param name="segmentId">Segment number.</param>
        /// <param name="id">Item id.</param>
        /// <param name="playlistId">Playlist Id.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetAudioByIdHls1ByPlaylistidBySegmentidBySegmentcontainer (string segmentContainer, string segmentId, string id, string playlistId)
                                      {
            // verify the required parameter 'segmentContainer' is set
            if (segmentContainer == null)
                throw new ApiException("Missing required parameter 'segmentContainer' when calling DynamicHlsServiceApi->GetAudioByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'segmentId' is set
            if (segmentId == null)
                throw new ApiException("Missing required parameter 'segmentId' when calling DynamicHlsServiceApi->GetAudioByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->GetAudioByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'playlistId' is set
            if (playlistId == null)
                throw new ApiException("Missing required parameter 'playlistId' when calling DynamicHlsServiceApi->GetAudioByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");

            // Requests one media segment of an audio HLS playlist. Each required value is checked
            // before the request is built, so a null one throws ApiException and nothing goes over
            // the network. The checks run in parameter order, so when several values are null only
            // the first is named in the message. Only null is rejected: an empty string passes the
            // checks, and the client does no further validation of any value. RestSharp fills each
            // {Name} placeholder from the UrlSegment parameter with the same name, so the names
            // added below must stay identical to the placeholders in this template. The dot
            // between SegmentId and SegmentContainer is literal. If ParameterToString passes the
            // strings through, id "abc", playlistId "p1", segmentId "7" and segmentContainer "ts"
            // give "/Audio/abc/hls1/p1/7.ts", while a segmentContainer of ".ts" would give
            // "7..ts".
            var request = new RestRequest("/Audio/{Id}/hls1/{PlaylistId}/{SegmentId}.{SegmentContainer}", Method.Get);

            // The checks above ensure all four values are non-null here, so every placeholder in
            // the template is always filled. The order of these calls does not matter, because
            // substitution is done by name and not by position.
            if (segmentContainer != null) request.AddParameter("SegmentContainer", ApiClient.ParameterToString(segmentContainer), ParameterType.UrlSegment); // path parameter
            if (segmentId != null) request.AddParameter("SegmentId", ApiClient.ParameterToString(segmentId), ParameterType.UrlSegment); // path parameter
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (playlistId != null) request.AddParameter("PlaylistId", ApiClient.ParameterToString(playlistId), ParameterType.UrlSegment); // path parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            // The response is returned exactly as RestSharp produced it. By default ExecuteAsync
            // reports HTTP error statuses and transport failures through StatusCode, IsSuccessful
            // and ErrorException instead of throwing, so callers must check those fields
            // themselves. The only exception this method raises itself is ApiException for a
            // missing required value. The awaited call uses ConfigureAwait(false), so the rest of
            // the method does not resume on the caller's synchronization context. The payload is
            // typed as Object, so the usable body is Content for playlist text or RawBytes for
            // segment bytes, not Data.
            return response;
        }


        /// <summary>
        /// Gets an audio hls playlist stream.
        /// </summary>
        /// <param name="deviceProfileId">Device profile Id.</param>
        /// <param name="id">Item id.</param>
        /// <param name="deviceId">Device Id.</param>
        /// <param name="container">Container.</param>
        /// <param name="audioCodec">Audio Codec.</param>
        /// <param name="enableAutoStreamCopy">Whether or not to allow automatic stream copy if requested values match the original source. Defaults to true.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100.</param>
        /// <param name="audioBitRate">Optional. Specify an audio bitrate to encode to, e.g. 128000.</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to encode to, e.g. 2.</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to encode to, e.g. 2.</param>
        /// <param name="_static">Whether or not to allow copying of the audio stream url.</param>
        /// <param name="copyTimestamps">Whether or not to copy timestamps when transcoding with an offset. Defaults to false.</param>
        /// <param name="startTimeTicks">Optional. Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms.</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a video bitrate to encode to, e.g. 500000. If omitted this will be left to encoder defaults.</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the subtitle stream to use. If omitted no subtitles will be used.</param>
        /// <param name="subtitleMethod">Optional. Specify the subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. The maximum video bit depth.</param>
        /// <param name="videoCodec">Optional. Specify a video codec to encode to, e.g. h264.</param>
        /// <param name="audioStreamIndex">Optional. The index of the audio stream to use. If omitted the first audio stream will be used.</param>
        /// <param name="videoStreamIndex">The index of the video stream to use. If omitted the first video stream will be used.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetAudioByIdLiveM3u8 (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
                                      {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->GetAudioByIdLiveM3u8");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException("Missing required parameter 'container' when calling DynamicHlsServiceApi->GetAudioByIdLiveM3u8");

            // Requests the audio live.m3u8 playlist. Only id and container are required. Container
            // is sent as a query value, not as part of the path. An empty container passes the
            // null check and is sent as given.
            var request = new RestRequest("/Audio/{Id}/live.m3u8", Method.Get);

            // Id is the only path value. Every other setting goes into the query string, and a
            // null optional value is left out entirely, so the server decides the default for it.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
            // The check above means Container is always present in the query for this method.
            if (container != null) request.AddQueryParameter("Container", ApiClient.ParameterToString(container)); // query parameter
            if (audioCodec != null) request.AddQueryParameter("AudioCodec", ApiClient.ParameterToString(audioCodec)); // query parameter
            // Nullable flags have three states. Null omits the key so the server applies its own
            // default, while false is sent explicitly. A null flag and a false flag therefore
            // produce different requests.
            if (enableAutoStreamCopy != null) request.AddQueryParameter("EnableAutoStreamCopy", ApiClient.ParameterToString(enableAutoStreamCopy)); // query parameter
            if (audioSampleRate != null) request.AddQueryParameter("AudioSampleRate", ApiClient.ParameterToString(audioSampleRate)); // query parameter
            if (audioBitRate != null) request.AddQueryParameter("AudioBitRate", ApiClient.ParameterToString(audioBitRate)); // query parameter
            if (audioChannels != null) request.AddQueryParameter("AudioChannels", ApiClient.ParameterToString(audioChannels)); // query parameter
            if (maxAudioChannels != null) request.AddQueryParameter("MaxAudioChannels", ApiClient.ParameterToString(maxAudioChannels)); // query parameter
            // The parameter name carries a leading underscore because static is a C# keyword. The
            // key the server sees is "Static".
            if (_static != null) request.AddQueryParameter("Static", ApiClient.ParameterToString(_static)); // query parameter
            if (copyTimestamps != null) request.AddQueryParameter("CopyTimestamps", ApiClient.ParameterToString(copyTimestamps)); // query parameter
            // The value is a long. An int tick count would top out at 2,147,483,647. Zero is a
            // real value and is sent; only null leaves StartTimeTicks out of the query.
            if (startTimeTicks != null) request.AddQueryParameter("StartTimeTicks", ApiClient.ParameterToString(startTimeTicks)); // query parameter
            // Width, Height, MaxWidth and MaxHeight are sent independently. The client does not
            // check that Width fits within MaxWidth, that any value is positive, or that the pairs
            // agree. Any combination reaches the server as given. Audio endpoints forward these
            // video settings the same way as the video endpoints do.
            if (width != null) request.AddQueryParameter("Width", ApiClient.ParameterToString(width)); // query parameter
            if (height != null) request.AddQueryParameter("Height", ApiClient.ParameterToString(height)); // query parameter
            if (maxWidth != null) request.AddQueryParameter("MaxWidth", ApiClient.ParameterToString(maxWidth)); // query parameter
            if (maxHeight != null) request.AddQueryParameter("MaxHeight", ApiClient.ParameterToString(maxHeight)); // query parameter
            if (videoBitRate != null) request.AddQueryParameter("VideoBitRate", ApiClient.ParameterToString(videoBitRate)); // query parameter
            // The test is against null, not zero, so stream index 0 is sent. The same holds for
            // AudioStreamIndex and VideoStreamIndex below.
            if (subtitleStreamIndex != null) request.AddQueryParameter("SubtitleStreamIndex", ApiClient.ParameterToString(subtitleStreamIndex)); // query parameter
            // SubtitleMethod is the only value added without a null check. It is sent on every
            // call, even when SubtitleStreamIndex is left out and no subtitle stream is chosen.
            // Whatever ParameterToString makes of the passed value is what the server receives, so
            // a default value still shows up in the query string.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets an audio stream using HTTP live streaming.
        /// </summary>
        /// <param name="deviceProfileId">Device profile Id.</param>
        /// <param name="id">Item id.</param>
        /// <param name="deviceId">Device Id.</param>
        /// <param name="container">Container.</param>
        /// <param name="audioCodec">Audio Codec.</param>
        /// <param name="enableAutoStreamCopy">Whether or not to allow automatic stream copy if requested values match the original source. Defaults to true.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100.</param>
        /// <param name="audioBitRate">Optional. Specify an audio bitrate to encode to, e.g. 128000.</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to encode to, e.g. 2.</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to encode to, e.g. 2.</param>
        /// <param name="_static">Whether or not to allow copying of the audio stream url.</param>
        /// <param name="copyTimestamps">Whether or not to copy timestamps when transcoding with an offset. Defaults to false.</param>
        /// <param name="startTimeTicks">Optional. Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms.</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a video bitrate to encode to, e.g. 500000. If omitted this will be left to encoder defaults.</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the subtitle stream to use. If omitted no subtitles will be used.</param>
        /// <param name="subtitleMethod">Optional. Specify the subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. The maximum video bit depth.</param>
        /// <param name="videoCodec">Optional. Specify a video codec to encode to, e.g. h264.</param>
        /// <param name="audioStreamIndex">Optional. The index of the audio stream to use. If omitted the first audio stream will be used.</param>
        /// <param name="videoStreamIndex">The index of the video stream to use. If omitted the first video stream will be used.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetAudioByIdMainM3u8 (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
                                      {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->GetAudioByIdMainM3u8");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException("Missing required parameter 'container' when calling DynamicHlsServiceApi->GetAudioByIdMainM3u8");

            // Requests the audio main.m3u8 playlist. The 24 values are the same as for live.m3u8
            // and master.m3u8; only the last path segment differs. The query keys are the exact
            // names the server reads. A key renamed or added in one playlist method must be
            // repeated in every other playlist method to keep them sending the same query.
            var request = new RestRequest("/Audio/{Id}/main.m3u8", Method.Get);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
            if (container != null) request.AddQueryParameter("Container", ApiClient.ParameterToString(container)); // query parameter
            if (audioCodec != null) request.AddQueryParameter("AudioCodec", ApiClient.ParameterToString(audioCodec)); // query parameter
            if (enableAutoStreamCopy != null) request.AddQueryParameter("EnableAutoStreamCopy", ApiClient.ParameterToString(enableAutoStreamCopy)); // query parameter
            if (audioSampleRate != null) request.AddQueryParameter("AudioSampleRate", ApiClient.ParameterToString(audioSampleRate)); // query parameter
            if (audioBitRate != null) request.AddQueryParameter("AudioBitRate", ApiClient.ParameterToString(audioBitRate)); // query parameter
            if (audioChannels != null) request.AddQueryParameter("AudioChannels", ApiClient.ParameterToString(audioChannels)); // query parameter
            if (maxAudioChannels != null) request.AddQueryParameter("MaxAudioChannels", ApiClient.ParameterToString(maxAudioChannels)); // query parameter
            if (_static != null) request.AddQueryParameter("Static", ApiClient.ParameterToString(_static)); // query parameter
            if (copyTimestamps != null) request.AddQueryParameter("CopyTimestamps", ApiClient.ParameterToString(copyTimestamps)); // query parameter
            if (startTimeTicks != null) request.AddQueryParameter("StartTimeTicks", ApiClient.ParameterToString(startTimeTicks)); // query parameter
            if (width != null) request.AddQueryParameter("Width", ApiClient.ParameterToString(width)); // query parameter
            if (height != null) request.AddQueryParameter("Height", ApiClient.ParameterToString(height)); // query parameter
            if (maxWidth != null) request.AddQueryParameter("MaxWidth", ApiClient.ParameterToString(maxWidth)); // query parameter
            if (maxHeight != null) request.AddQueryParameter("MaxHeight", ApiClient.ParameterToString(maxHeight)); // query parameter
            if (videoBitRate != null) request.AddQueryParameter("VideoBitRate", ApiClient.ParameterToString(videoBitRate)); // query parameter
            if (subtitleStreamIndex != null) request.AddQueryParameter("SubtitleStreamIndex", ApiClient.ParameterToString(subtitleStreamIndex)); // query parameter
            // As in the other playlist methods, SubtitleMethod is sent even when no subtitle
            // stream index is given.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets an audio stream using HTTP live streaming.
        /// </summary>
        /// <param name="deviceProfileId">Device profile Id.</param>
        /// <param name="id">Item id.</param>
        /// <param name="deviceId">Device Id.</param>
        /// <param name="container">Container.</param>
        /// <param name="audioCodec">Audio Codec.</param>
        /// <param name="enableAutoStreamCopy">Whether or not to allow automatic stream copy if requested values match the original source. Defaults to true.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100.</param>
        /// <param name="audioBitRate">Optional. Specify an audio bitrate to encode to, e.g. 128000.</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to encode to, e.g. 2.</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to encode to, e.g. 2.</param>
        /// <param name="_static">Whether or not to allow copying of the audio stream url.</param>
        /// <param name="copyTimestamps">Whether or not to copy timestamps when transcoding with an offset. Defaults to false.</param>
        /// <param name="startTimeTicks">Optional. Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms.</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a video bitrate to encode to, e.g. 500000. If omitted this will be left to encoder defaults.</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the subtitle stream to use. If omitted no subtitles will be used.</param>
        /// <param name="subtitleMethod">Optional. Specify the subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. The maximum video bit depth.</param>
        /// <param name="videoCodec">Optional. Specify a video codec to encode to, e.g. h264.</param>
        /// <param name="audioStreamIndex">Optional. The index of the audio stream to use. If omitted the first audio stream will be used.</param>
        /// <param name="videoStreamIndex">The index of the video stream to use. If omitted the first video stream will be used.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetAudioByIdMasterM3u8 (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
                                      {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->GetAudioByIdMasterM3u8");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException("Missing required parameter 'container' when calling DynamicHlsServiceApi->GetAudioByIdMasterM3u8");

            // Requests the audio master.m3u8 playlist with GET. HeadAudioByIdMasterM3u8 builds the
            // same path and query with HEAD, so changes to the keys here belong there too.
            var request = new RestRequest("/Audio/{Id}/master.m3u8", Method.Get);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
            if (container != null) request.AddQueryParameter("Container", ApiClient.ParameterToString(container)); // query parameter
            if (audioCodec != null) request.AddQueryParameter("AudioCodec", ApiClient.ParameterToString(audioCodec)); // query parameter
            if (enableAutoStreamCopy != null) request.AddQueryParameter("EnableAutoStreamCopy", ApiClient.ParameterToString(enableAutoStreamCopy)); // query parameter
            if (audioSampleRate != null) request.AddQueryParameter("AudioSampleRate", ApiClient.ParameterToString(audioSampleRate)); // query parameter
            if (audioBitRate != null) request.AddQueryParameter("AudioBitRate", ApiClient.ParameterToString(audioBitRate)); // query parameter
            if (audioChannels != null) request.AddQueryParameter("AudioChannels", ApiClient.ParameterToString(audioChannels)); // query parameter
            if (maxAudioChannels != null) request.AddQueryParameter("MaxAudioChannels", ApiClient.ParameterToString(maxAudioChannels)); // query parameter
            if (_static != null) request.AddQueryParameter("Static", ApiClient.ParameterToString(_static)); // query parameter
            if (copyTimestamps != null) request.AddQueryParameter("CopyTimestamps", ApiClient.ParameterToString(copyTimestamps)); // query parameter
            if (startTimeTicks != null) request.AddQueryParameter("StartTimeTicks", ApiClient.ParameterToString(startTimeTicks)); // query parameter
            if (width != null) request.AddQueryParameter("Width", ApiClient.ParameterToString(width)); // query parameter
            if (height != null) request.AddQueryParameter("Height", ApiClient.ParameterToString(height)); // query parameter
            if (maxWidth != null) request.AddQueryParameter("MaxWidth", ApiClient.ParameterToString(maxWidth)); // query parameter
            if (maxHeight != null) request.AddQueryParameter("MaxHeight", ApiClient.ParameterToString(maxHeight)); // query parameter
            if (videoBitRate != null) request.AddQueryParameter("VideoBitRate", ApiClient.ParameterToString(videoBitRate)); // query parameter
            if (subtitleStreamIndex != null) request.AddQueryParameter("SubtitleStreamIndex", ApiClient.ParameterToString(subtitleStreamIndex)); // query parameter
            // Sent on every call, regardless of SubtitleStreamIndex.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets hls video segment.
        /// </summary>
        /// <param name="segmentContainer">Segment container extension.</param>
        /// <param name="segmentId">Segment number.</param>
        /// <param name="id">Item id.</param>
        /// <param name="playlistId">Playlist Id.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetVideosByIdHls1ByPlaylistidBySegmentidBySegmentcontainer (string segmentContainer, string segmentId, string id, string playlistId)
                                      {
            // verify the required parameter 'segmentContainer' is set
            if (segmentContainer == null)
                throw new ApiException("Missing required parameter 'segmentContainer' when calling DynamicHlsServiceApi->GetVideosByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'segmentId' is set
            if (segmentId == null)
                throw new ApiException("Missing required parameter 'segmentId' when calling DynamicHlsServiceApi->GetVideosByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->GetVideosByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'playlistId' is set
            if (playlistId == null)
                throw new ApiException("Missing required parameter 'playlistId' when calling DynamicHlsServiceApi->GetVideosByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");

            // Requests one media segment of a video HLS playlist. The path differs from the audio
            // segment only in the "/Videos" prefix. The same rules apply: all four values must be
            // non-null, and the dot before SegmentContainer is literal, so the container is passed
            // without a leading dot.
            var request = new RestRequest("/Videos/{Id}/hls1/{PlaylistId}/{SegmentId}.{SegmentContainer}", Method.Get);

            // All four values are non-null here because of the checks above, so every placeholder
            // is filled.
            if (segmentContainer != null) request.AddParameter("SegmentContainer", ApiClient.ParameterToString(segmentContainer), ParameterType.UrlSegment); // path parameter
            if (segmentId != null) request.AddParameter("SegmentId", ApiClient.ParameterToString(segmentId), ParameterType.UrlSegment); // path parameter
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (playlistId != null) request.AddParameter("PlaylistId", ApiClient.ParameterToString(playlistId), ParameterType.UrlSegment); // path parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets a video hls playlist stream.
        /// </summary>
        /// <param name="deviceProfileId">Device profile Id.</param>
        /// <param name="id">Item id.</param>
        /// <param name="deviceId">Device Id.</param>
        /// <param name="container">Container.</param>
        /// <param name="audioCodec">Audio Codec.</param>
        /// <param name="enableAutoStreamCopy">Whether or not to allow automatic stream copy if requested values match the original source. Defaults to true.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100.</param>
        /// <param name="audioBitRate">Optional. Specify an audio bitrate to encode to, e.g. 128000.</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to encode to, e.g. 2.</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to encode to, e.g. 2.</param>
        /// <param name="_static">Whether or not to allow copying of the video stream url.</param>
        /// <param name="copyTimestamps">Whether or not to copy timestamps when transcoding with an offset. Defaults to false.</param>
        /// <param name="startTimeTicks">Optional. Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms.</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a video bitrate to encode to, e.g. 500000. If omitted this will be left to encoder defaults.</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the subtitle stream to use. If omitted no subtitles will be used.</param>
        /// <param name="subtitleMethod">Optional. Specify the subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. The maximum video bit depth.</param>
        /// <param name="videoCodec">Optional. Specify a video codec to encode to, e.g. h264.</param>
        /// <param name="audioStreamIndex">Optional. The index of the audio stream to use. If omitted the first audio stream will be used.</param>
        /// <param name="videoStreamIndex">The index of the video stream to use. If omitted the first video stream will be used.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetVideosByIdLiveM3u8 (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
                                      {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->GetVideosByIdLiveM3u8");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException("Missing required parameter 'container' when calling DynamicHlsServiceApi->GetVideosByIdLiveM3u8");

            // Requests the video live.m3u8 playlist. Only id and container are required, and the
            // query keys are the same 23 used by the audio playlist methods.
            var request = new RestRequest("/Videos/{Id}/live.m3u8", Method.Get);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
            if (container != null) request.AddQueryParameter("Container", ApiClient.ParameterToString(container)); // query parameter
            if (audioCodec != null) request.AddQueryParameter("AudioCodec", ApiClient.ParameterToString(audioCodec)); // query parameter
            if (enableAutoStreamCopy != null) request.AddQueryParameter("EnableAutoStreamCopy", ApiClient.ParameterToString(enableAutoStreamCopy)); // query parameter
            if (audioSampleRate != null) request.AddQueryParameter("AudioSampleRate", ApiClient.ParameterToString(audioSampleRate)); // query parameter
            if (audioBitRate != null) request.AddQueryParameter("AudioBitRate", ApiClient.ParameterToString(audioBitRate)); // query parameter
            if (audioChannels != null) request.AddQueryParameter("AudioChannels", ApiClient.ParameterToString(audioChannels)); // query parameter
            if (maxAudioChannels != null) request.AddQueryParameter("MaxAudioChannels", ApiClient.ParameterToString(maxAudioChannels)); // query parameter
            if (_static != null) request.AddQueryParameter("Static", ApiClient.ParameterToString(_static)); // query parameter
            if (copyTimestamps != null) request.AddQueryParameter("CopyTimestamps", ApiClient.ParameterToString(copyTimestamps)); // query parameter
            if (startTimeTicks != null) request.AddQueryParameter("StartTimeTicks", ApiClient.ParameterToString(startTimeTicks)); // query parameter
            if (width != null) request.AddQueryParameter("Width", ApiClient.ParameterToString(width)); // query parameter
            if (height != null) request.AddQueryParameter("Height", ApiClient.ParameterToString(height)); // query parameter
            if (maxWidth != null) request.AddQueryParameter("MaxWidth", ApiClient.ParameterToString(maxWidth)); // query parameter
            if (maxHeight != null) request.AddQueryParameter("MaxHeight", ApiClient.ParameterToString(maxHeight)); // query parameter
            if (videoBitRate != null) request.AddQueryParameter("VideoBitRate", ApiClient.ParameterToString(videoBitRate)); // query parameter
            if (subtitleStreamIndex != null) request.AddQueryParameter("SubtitleStreamIndex", ApiClient.ParameterToString(subtitleStreamIndex)); // query parameter
            // Sent on every call, even when SubtitleStreamIndex is left out.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets a video stream using HTTP live streaming.
        /// </summary>
        /// <param name="id">Item id.</param>
        /// <param name="subtitleSegmentLength">Desired duration of segments.</param>
        /// <param name="manifestSubtitles">Subtitle file manifest.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetVideosByIdLiveSubtitlesM3u8 (string id, int? subtitleSegmentLength, string manifestSubtitles)
                                      {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->GetVideosByIdLiveSubtitlesM3u8");
            // verify the required parameter 'subtitleSegmentLength' is set
            if (subtitleSegmentLength == null)
                throw new ApiException("Missing required parameter 'subtitleSegmentLength' when calling DynamicHlsServiceApi->GetVideosByIdLiveSubtitlesM3u8");
            // verify the required parameter 'manifestSubtitles' is set
            if (manifestSubtitles == null)
                throw new ApiException("Missing required parameter 'manifestSubtitles' when calling DynamicHlsServiceApi->GetVideosByIdLiveSubtitlesM3u8");

            // Requests the live subtitle playlist for a video. All three values are required.
            // subtitleSegmentLength is typed int? but a null one still throws ApiException before
            // any request is made. The client checks only for null, so zero or a negative length
            // passes and is sent as given. manifestSubtitles goes into the query string rather
            // than the path, so AddQueryParameter encodes it as a query value and no placeholder
            // needs to match it.
            var request = new RestRequest("/Videos/{Id}/live_subtitles.m3u8", Method.Get);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // Always added here, because a null length has already thrown above. A zero length
            // still reaches the server.
            if (subtitleSegmentLength != null) request.AddQueryParameter("SubtitleSegmentLength", ApiClient.ParameterToString(subtitleSegmentLength)); // query parameter
            if (manifestSubtitles != null) request.AddQueryParameter("ManifestSubtitles", ApiClient.ParameterToString(manifestSubtitles)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets a video stream using HTTP live streaming.
        /// </summary>
        /// <param name="deviceProfileId">Device profile Id.</param>
        /// <param name="id">Item id.</param>
        /// <param name="deviceId">Device Id.</param>
        /// <param name="container">Container.</param>
        /// <param name="audioCodec">Audio Codec.</param>
        /// <param name="enableAutoStreamCopy">Whether or not to allow automatic stream copy if requested values match the original source. Defaults to true.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100.</param>
        /// <param name="audioBitRate">Optional. Specify an audio bitrate to encode to, e.g. 128000.</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to encode to, e.g. 2.</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to encode to, e.g. 2.</param>
        /// <param name="_static">Whether or not to allow copying of the video stream url.</param>
        /// <param name="copyTimestamps">Whether or not to copy timestamps when transcoding with an offset. Defaults to false.</param>
        /// <param name="startTimeTicks">Optional. Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms.</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a video bitrate to encode to, e.g. 500000. If omitted this will be left to encoder defaults.</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the subtitle stream to use. If omitted no subtitles will be used.</param>
        /// <param name="subtitleMethod">Optional. Specify the subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. The maximum video bit depth.</param>
        /// <param name="videoCodec">Optional. Specify a video codec to encode to, e.g. h264.</param>
        /// <param name="audioStreamIndex">Optional. The index of the audio stream to use. If omitted the first audio stream will be used.</param>
        /// <param name="videoStreamIndex">The index of the video stream to use. If omitted the first video stream will be used.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetVideosByIdMainM3u8 (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
                                      {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->GetVideosByIdMainM3u8");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException("Missing required parameter 'container' when calling DynamicHlsServiceApi->GetVideosByIdMainM3u8");

            // Requests the video main.m3u8 playlist. This method builds the same path shape and
            // the same query keys as GetVideosByIdLiveM3u8, apart from the playlist file name.
            var request = new RestRequest("/Videos/{Id}/main.m3u8", Method.Get);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
            if (container != null) request.AddQueryParameter("Container", ApiClient.ParameterToString(container)); // query parameter
            if (audioCodec != null) request.AddQueryParameter("AudioCodec", ApiClient.ParameterToString(audioCodec)); // query parameter
            if (enableAutoStreamCopy != null) request.AddQueryParameter("EnableAutoStreamCopy", ApiClient.ParameterToString(enableAutoStreamCopy)); // query parameter
            if (audioSampleRate != null) request.AddQueryParameter("AudioSampleRate", ApiClient.ParameterToString(audioSampleRate)); // query parameter
            if (audioBitRate != null) request.AddQueryParameter("AudioBitRate", ApiClient.ParameterToString(audioBitRate)); // query parameter
            if (audioChannels != null) request.AddQueryParameter("AudioChannels", ApiClient.ParameterToString(audioChannels)); // query parameter
            if (maxAudioChannels != null) request.AddQueryParameter("MaxAudioChannels", ApiClient.ParameterToString(maxAudioChannels)); // query parameter
            if (_static != null) request.AddQueryParameter("Static", ApiClient.ParameterToString(_static)); // query parameter
            if (copyTimestamps != null) request.AddQueryParameter("CopyTimestamps", ApiClient.ParameterToString(copyTimestamps)); // query parameter
            if (startTimeTicks != null) request.AddQueryParameter("StartTimeTicks", ApiClient.ParameterToString(startTimeTicks)); // query parameter
            if (width != null) request.AddQueryParameter("Width", ApiClient.ParameterToString(width)); // query parameter
            if (height != null) request.AddQueryParameter("Height", ApiClient.ParameterToString(height)); // query parameter
            if (maxWidth != null) request.AddQueryParameter("MaxWidth", ApiClient.ParameterToString(maxWidth)); // query parameter
            if (maxHeight != null) request.AddQueryParameter("MaxHeight", ApiClient.ParameterToString(maxHeight)); // query parameter
            if (videoBitRate != null) request.AddQueryParameter("VideoBitRate", ApiClient.ParameterToString(videoBitRate)); // query parameter
            if (subtitleStreamIndex != null) request.AddQueryParameter("SubtitleStreamIndex", ApiClient.ParameterToString(subtitleStreamIndex)); // query parameter
            // Sent on every call, even when SubtitleStreamIndex is left out.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets a video stream using HTTP live streaming.
        /// </summary>
        /// <param name="deviceProfileId">Device profile Id.</param>
        /// <param name="id">Item id.</param>
        /// <param name="deviceId">Device Id.</param>
        /// <param name="container">Container.</param>
        /// <param name="audioCodec">Audio Codec.</param>
        /// <param name="enableAutoStreamCopy">Whether or not to allow automatic stream copy if requested values match the original source. Defaults to true.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100.</param>
        /// <param name="audioBitRate">Optional. Specify an audio bitrate to encode to, e.g. 128000.</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to encode to, e.g. 2.</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to encode to, e.g. 2.</param>
        /// <param name="_static">Whether or not to allow copying of the video stream url.</param>
        /// <param name="copyTimestamps">Whether or not to copy timestamps when transcoding with an offset. Defaults to false.</param>
        /// <param name="startTimeTicks">Optional. Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms.</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a video bitrate to encode to, e.g. 500000. If omitted this will be left to encoder defaults.</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the subtitle stream to use. If omitted no subtitles will be used.</param>
        /// <param name="subtitleMethod">Optional. Specify the subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. The maximum video bit depth.</param>
        /// <param name="videoCodec">Optional. Specify a video codec to encode to, e.g. h264.</param>
        /// <param name="audioStreamIndex">Optional. The index of the audio stream to use. If omitted the first audio stream will be used.</param>
        /// <param name="videoStreamIndex">The index of the video stream to use. If omitted the first video stream will be used.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetVideosByIdMasterM3u8 (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
                                      {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->GetVideosByIdMasterM3u8");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException("Missing required parameter 'container' when calling DynamicHlsServiceApi->GetVideosByIdMasterM3u8");

            // Requests the video master.m3u8 playlist with GET. HeadVideosByIdMasterM3u8 uses this
            // path and query with HEAD, so the two must stay matched.
            var request = new RestRequest("/Videos/{Id}/master.m3u8", Method.Get);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
            if (container != null) request.AddQueryParameter("Container", ApiClient.ParameterToString(container)); // query parameter
            if (audioCodec != null) request.AddQueryParameter("AudioCodec", ApiClient.ParameterToString(audioCodec)); // query parameter
            if (enableAutoStreamCopy != null) request.AddQueryParameter("EnableAutoStreamCopy", ApiClient.ParameterToString(enableAutoStreamCopy)); // query parameter
            if (audioSampleRate != null) request.AddQueryParameter("AudioSampleRate", ApiClient.ParameterToString(audioSampleRate)); // query parameter
            if (audioBitRate != null) request.AddQueryParameter("AudioBitRate", ApiClient.ParameterToString(audioBitRate)); // query parameter
            if (audioChannels != null) request.AddQueryParameter("AudioChannels", ApiClient.ParameterToString(audioChannels)); // query parameter
            if (maxAudioChannels != null) request.AddQueryParameter("MaxAudioChannels", ApiClient.ParameterToString(maxAudioChannels)); // query parameter
            if (_static != null) request.AddQueryParameter("Static", ApiClient.ParameterToString(_static)); // query parameter
            if (copyTimestamps != null) request.AddQueryParameter("CopyTimestamps", ApiClient.ParameterToString(copyTimestamps)); // query parameter
            if (startTimeTicks != null) request.AddQueryParameter("StartTimeTicks", ApiClient.ParameterToString(startTimeTicks)); // query parameter
            if (width != null) request.AddQueryParameter("Width", ApiClient.ParameterToString(width)); // query parameter
            if (height != null) request.AddQueryParameter("Height", ApiClient.ParameterToString(height)); // query parameter
            if (maxWidth != null) request.AddQueryParameter("MaxWidth", ApiClient.ParameterToString(maxWidth)); // query parameter
            if (maxHeight != null) request.AddQueryParameter("MaxHeight", ApiClient.ParameterToString(maxHeight)); // query parameter
            if (videoBitRate != null) request.AddQueryParameter("VideoBitRate", ApiClient.ParameterToString(videoBitRate)); // query parameter
            if (subtitleStreamIndex != null) request.AddQueryParameter("SubtitleStreamIndex", ApiClient.ParameterToString(subtitleStreamIndex)); // query parameter
            // Sent on every call, regardless of SubtitleStreamIndex.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets a video stream using HTTP live streaming.
        /// </summary>
        /// <param name="id">Item id.</param>
        /// <param name="subtitleSegmentLength">Desired duration of segments.</param>
        /// <param name="manifestSubtitles">Subtitle file manifest.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> GetVideosByIdSubtitlesM3u8 (string id, int? subtitleSegmentLength, string manifestSubtitles)
                                      {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->GetVideosByIdSubtitlesM3u8");
            // verify the required parameter 'subtitleSegmentLength' is set
            if (subtitleSegmentLength == null)
                throw new ApiException("Missing required parameter 'subtitleSegmentLength' when calling DynamicHlsServiceApi->GetVideosByIdSubtitlesM3u8");
            // verify the required parameter 'manifestSubtitles' is set
            if (manifestSubtitles == null)
                throw new ApiException("Missing required parameter 'manifestSubtitles' when calling DynamicHlsServiceApi->GetVideosByIdSubtitlesM3u8");

            // Requests the subtitle playlist for a video. The null checks match the live_subtitles
            // method: all three values are required, and subtitleSegmentLength throws on null even
            // though its type is nullable.
            var request = new RestRequest("/Videos/{Id}/subtitles.m3u8", Method.Get);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // Always added here, because a null length has already thrown above.
            if (subtitleSegmentLength != null) request.AddQueryParameter("SubtitleSegmentLength", ApiClient.ParameterToString(subtitleSegmentLength)); // query parameter
            if (manifestSubtitles != null) request.AddQueryParameter("ManifestSubtitles", ApiClient.ParameterToString(manifestSubtitles)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets hls audio segment.
        /// </summary>
        /// <param name="segmentContainer">Segment container extension.</param>
        /// <param name="segmentId">Segment number.</param>
        /// <param name="id">Item id.</param>
        /// <param name="playlistId">Playlist Id.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> HeadAudioByIdHls1ByPlaylistidBySegmentidBySegmentcontainer (string segmentContainer, string segmentId, string id, string playlistId)
                                      {
            // verify the required parameter 'segmentContainer' is set
            if (segmentContainer == null)
                throw new ApiException("Missing required parameter 'segmentContainer' when calling DynamicHlsServiceApi->HeadAudioByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'segmentId' is set
            if (segmentId == null)
                throw new ApiException("Missing required parameter 'segmentId' when calling DynamicHlsServiceApi->HeadAudioByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->HeadAudioByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'playlistId' is set
            if (playlistId == null)
                throw new ApiException("Missing required parameter 'playlistId' when calling DynamicHlsServiceApi->HeadAudioByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");

            // HEAD asks for the same segment URL as the GET variant, so the response carries the
            // status line and headers but no body. Content and RawBytes hold no segment data even
            // on success. The template and placeholder names must stay in step with the GET
            // segment method, or the two would address different resources.
            var request = new RestRequest("/Audio/{Id}/hls1/{PlaylistId}/{SegmentId}.{SegmentContainer}", Method.Head);

            if (segmentContainer != null) request.AddParameter("SegmentContainer", ApiClient.ParameterToString(segmentContainer), ParameterType.UrlSegment); // path parameter
            if (segmentId != null) request.AddParameter("SegmentId", ApiClient.ParameterToString(segmentId), ParameterType.UrlSegment); // path parameter
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (playlistId != null) request.AddParameter("PlaylistId", ApiClient.ParameterToString(playlistId), ParameterType.UrlSegment); // path parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets an audio stream using HTTP live streaming.
        /// </summary>
        /// <param name="deviceProfileId">Device profile Id.</param>
        /// <param name="id">Item id.</param>
        /// <param name="deviceId">Device Id.</param>
        /// <param name="container">Container.</param>
        /// <param name="audioCodec">Audio Codec.</param>
        /// <param name="enableAutoStreamCopy">Whether or not to allow automatic stream copy if requested values match the original source. Defaults to true.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100.</param>
        /// <param name="audioBitRate">Optional. Specify an audio bitrate to encode to, e.g. 128000.</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to encode to, e.g. 2.</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to encode to, e.g. 2.</param>
        /// <param name="_static">Whether or not to allow copying of the audio stream url.</param>
        /// <param name="copyTimestamps">Whether or not to copy timestamps when transcoding with an offset. Defaults to false.</param>
        /// <param name="startTimeTicks">Optional. Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms.</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a video bitrate to encode to, e.g. 500000. If omitted this will be left to encoder defaults.</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the subtitle stream to use. If omitted no subtitles will be used.</param>
        /// <param name="subtitleMethod">Optional. Specify the subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. The maximum video bit depth.</param>
        /// <param name="videoCodec">Optional. Specify a video codec to encode to, e.g. h264.</param>
        /// <param name="audioStreamIndex">Optional. The index of the audio stream to use. If omitted the first audio stream will be used.</param>
        /// <param name="videoStreamIndex">The index of the video stream to use. If omitted the first video stream will be used.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> HeadAudioByIdMasterM3u8 (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
                                      {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->HeadAudioByIdMasterM3u8");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException("Missing required parameter 'container' when calling DynamicHlsServiceApi->HeadAudioByIdMasterM3u8");

            // HEAD on the audio master playlist, with the same 24 values as the GET variant. The
            // response carries status and headers only, with no playlist text in Content.
            var request = new RestRequest("/Audio/{Id}/master.m3u8", Method.Head);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
            if (container != null) request.AddQueryParameter("Container", ApiClient.ParameterToString(container)); // query parameter
            if (audioCodec != null) request.AddQueryParameter("AudioCodec", ApiClient.ParameterToString(audioCodec)); // query parameter
            if (enableAutoStreamCopy != null) request.AddQueryParameter("EnableAutoStreamCopy", ApiClient.ParameterToString(enableAutoStreamCopy)); // query parameter
            if (audioSampleRate != null) request.AddQueryParameter("AudioSampleRate", ApiClient.ParameterToString(audioSampleRate)); // query parameter
            if (audioBitRate != null) request.AddQueryParameter("AudioBitRate", ApiClient.ParameterToString(audioBitRate)); // query parameter
            if (audioChannels != null) request.AddQueryParameter("AudioChannels", ApiClient.ParameterToString(audioChannels)); // query parameter
            if (maxAudioChannels != null) request.AddQueryParameter("MaxAudioChannels", ApiClient.ParameterToString(maxAudioChannels)); // query parameter
            if (_static != null) request.AddQueryParameter("Static", ApiClient.ParameterToString(_static)); // query parameter
            if (copyTimestamps != null) request.AddQueryParameter("CopyTimestamps", ApiClient.ParameterToString(copyTimestamps)); // query parameter
            if (startTimeTicks != null) request.AddQueryParameter("StartTimeTicks", ApiClient.ParameterToString(startTimeTicks)); // query parameter
            if (width != null) request.AddQueryParameter("Width", ApiClient.ParameterToString(width)); // query parameter
            if (height != null) request.AddQueryParameter("Height", ApiClient.ParameterToString(height)); // query parameter
            if (maxWidth != null) request.AddQueryParameter("MaxWidth", ApiClient.ParameterToString(maxWidth)); // query parameter
            if (maxHeight != null) request.AddQueryParameter("MaxHeight", ApiClient.ParameterToString(maxHeight)); // query parameter
            if (videoBitRate != null) request.AddQueryParameter("VideoBitRate", ApiClient.ParameterToString(videoBitRate)); // query parameter
            if (subtitleStreamIndex != null) request.AddQueryParameter("SubtitleStreamIndex", ApiClient.ParameterToString(subtitleStreamIndex)); // query parameter
            // Sent on every call, regardless of SubtitleStreamIndex.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets hls video segment.
        /// </summary>
        /// <param name="segmentContainer">Segment container extension.</param>
        /// <param name="segmentId">Segment number.</param>
        /// <param name="id">Item id.</param>
        /// <param name="playlistId">Playlist Id.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> HeadVideosByIdHls1ByPlaylistidBySegmentidBySegmentcontainer (string segmentContainer, string segmentId, string id, string playlistId)
                                      {
            // verify the required parameter 'segmentContainer' is set
            if (segmentContainer == null)
                throw new ApiException("Missing required parameter 'segmentContainer' when calling DynamicHlsServiceApi->HeadVideosByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'segmentId' is set
            if (segmentId == null)
                throw new ApiException("Missing required parameter 'segmentId' when calling DynamicHlsServiceApi->HeadVideosByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->HeadVideosByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");
            // verify the required parameter 'playlistId' is set
            if (playlistId == null)
                throw new ApiException("Missing required parameter 'playlistId' when calling DynamicHlsServiceApi->HeadVideosByIdHls1ByPlaylistidBySegmentidBySegmentcontainer");

            // HEAD on a video segment. The path and placeholder names match the GET video segment
            // method, and the response has no body.
            var request = new RestRequest("/Videos/{Id}/hls1/{PlaylistId}/{SegmentId}.{SegmentContainer}", Method.Head);

            if (segmentContainer != null) request.AddParameter("SegmentContainer", ApiClient.ParameterToString(segmentContainer), ParameterType.UrlSegment); // path parameter
            if (segmentId != null) request.AddParameter("SegmentId", ApiClient.ParameterToString(segmentId), ParameterType.UrlSegment); // path parameter
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (playlistId != null) request.AddParameter("PlaylistId", ApiClient.ParameterToString(playlistId), ParameterType.UrlSegment); // path parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }


        /// <summary>
        /// Gets a video stream using HTTP live streaming.
        /// </summary>
        /// <param name="deviceProfileId">Device profile Id.</param>
        /// <param name="id">Item id.</param>
        /// <param name="deviceId">Device Id.</param>
        /// <param name="container">Container.</param>
        /// <param name="audioCodec">Audio Codec.</param>
        /// <param name="enableAutoStreamCopy">Whether or not to allow automatic stream copy if requested values match the original source. Defaults to true.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100.</param>
        /// <param name="audioBitRate">Optional. Specify an audio bitrate to encode to, e.g. 128000.</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to encode to, e.g. 2.</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to encode to, e.g. 2.</param>
        /// <param name="_static">Whether or not to allow copying of the video stream url.</param>
        /// <param name="copyTimestamps">Whether or not to copy timestamps when transcoding with an offset. Defaults to false.</param>
        /// <param name="startTimeTicks">Optional. Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms.</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a video bitrate to encode to, e.g. 500000. If omitted this will be left to encoder defaults.</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the subtitle stream to use. If omitted no subtitles will be used.</param>
        /// <param name="subtitleMethod">Optional. Specify the subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. The maximum video bit depth.</param>
        /// <param name="videoCodec">Optional. Specify a video codec to encode to, e.g. h264.</param>
        /// <param name="audioStreamIndex">Optional. The index of the audio stream to use. If omitted the first audio stream will be used.</param>
        /// <param name="videoStreamIndex">The index of the video stream to use. If omitted the first video stream will be used.</param>
        /// <returns>Task of RestResponse</returns>
        public async System.Threading.Tasks.Task<RestResponse<Object>> HeadVideosByIdMasterM3u8 (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
                                      {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling DynamicHlsServiceApi->HeadVideosByIdMasterM3u8");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException("Missing required parameter 'container' when calling DynamicHlsServiceApi->HeadVideosByIdMasterM3u8");

            // HEAD on the video master playlist, with the same path and query as
            // GetVideosByIdMasterM3u8 but no body in the response.
            var request = new RestRequest("/Videos/{Id}/master.m3u8", Method.Head);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
            if (container != null) request.AddQueryParameter("Container", ApiClient.ParameterToString(container)); // query parameter
            if (audioCodec != null) request.AddQueryParameter("AudioCodec", ApiClient.ParameterToString(audioCodec)); // query parameter
            if (enableAutoStreamCopy != null) request.AddQueryParameter("EnableAutoStreamCopy", ApiClient.ParameterToString(enableAutoStreamCopy)); // query parameter
            if (audioSampleRate != null) request.AddQueryParameter("AudioSampleRate", ApiClient.ParameterToString(audioSampleRate)); // query parameter
            if (audioBitRate != null) request.AddQueryParameter("AudioBitRate", ApiClient.ParameterToString(audioBitRate)); // query parameter
            if (audioChannels != null) request.AddQueryParameter("AudioChannels", ApiClient.ParameterToString(audioChannels)); // query parameter
            if (maxAudioChannels != null) request.AddQueryParameter("MaxAudioChannels", ApiClient.ParameterToString(maxAudioChannels)); // query parameter
            if (_static != null) request.AddQueryParameter("Static", ApiClient.ParameterToString(_static)); // query parameter
            if (copyTimestamps != null) request.AddQueryParameter("CopyTimestamps", ApiClient.ParameterToString(copyTimestamps)); // query parameter
            if (startTimeTicks != null) request.AddQueryParameter("StartTimeTicks", ApiClient.ParameterToString(startTimeTicks)); // query parameter
            if (width != null) request.AddQueryParameter("Width", ApiClient.ParameterToString(width)); // query parameter
            if (height != null) request.AddQueryParameter("Height", ApiClient.ParameterToString(height)); // query parameter
            if (maxWidth != null) request.AddQueryParameter("MaxWidth", ApiClient.ParameterToString(maxWidth)); // query parameter
            if (maxHeight != null) request.AddQueryParameter("MaxHeight", ApiClient.ParameterToString(maxHeight)); // query parameter
            if (videoBitRate != null) request.AddQueryParameter("VideoBitRate", ApiClient.ParameterToString(videoBitRate)); // query parameter
            if (subtitleStreamIndex != null) request.AddQueryParameter("SubtitleStreamIndex", ApiClient.ParameterToString(subtitleStreamIndex)); // query parameter
            // Sent on every call, regardless of SubtitleStreamIndex.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<Object> (request).ConfigureAwait(false);

            return response;
        }

    }
}
