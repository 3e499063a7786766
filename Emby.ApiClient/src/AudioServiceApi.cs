using System;
using System.Threading.Tasks;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Wraps the audio streaming endpoints of the server. Every method builds one request and
    /// returns the server's response as is, without reading the status or the body.
    /// </summary>
    public class AudioServiceApi : IApiAccessor
    {
        /// <summary>
        /// The given client supplies both the configured RestClient and the parameter formatting
        /// used by every request below, so all calls share its base URL and options.
        /// </summary>
        public AudioServiceApi(Emby.ApiClient.Client.ApiClient apiClient)
        {
            // The client is set only here and is read-only afterwards, so every request from this
            // instance goes through the same underlying RestClient.
            ApiClient = apiClient;
        }

        /// <summary>
        /// Gets the base path of this API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Returns null rather than throwing when no base URL was configured on the RestClient
            // options.
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
        }
        /// <summary>
        /// Gets the ApiClient.
        /// </summary>
        public Emby.ApiClient.Client.ApiClient ApiClient { get; }

        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="deviceProfileId">Optional. The dlna device profile id to utilize.</param>
        /// <param name="id">Audio Id</param>
        /// <param name="deviceId">Optional. The dlna device id to utilize.</param>
        /// <param name="container">The audio container.</param>
        /// <param name="audioCodec">Optional. The audio codec to transcode to.</param>
        /// <param name="enableAutoStreamCopy">Optional. Whether or not to allow automatically stream copy if requested values match the original source.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100</param>
        /// <param name="audioBitRate">Optional. Specify a specifc desired bitrate, e.g. 128000</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to output. e.g. 2</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to output, if the source has more.</param>
        /// <param name="_static">Optional. If true, the original file will be streamed statically without any encoding. Use either no url extension or the original file extension. false by default.</param>
        /// <param name="copyTimestamps">Whether or not to copy original input timestamps to transcoding output.</param>
        /// <param name="startTimeTicks">Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a specifc desired video bitrate, e.g. 1500000</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the desired subtitle stream.</param>
        /// <param name="subtitleMethod">Optional. The subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. Specify a maximum video bit depth value between 8 and 10</param>
        /// <param name="videoCodec">Optional. The video codec to transcode to.</param>
        /// <param name="audioStreamIndex">Optional. The index of the desired audio stream.</param>
        /// <param name="videoStreamIndex">Optional. The index of the desired video stream.</param>
        /// <returns>Task of RestResponse</returns>
        public async Task<RestResponse<object>> GetAudioByIdByStreamfilename (string deviceProfileId, string streamFileName, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
        {
            // verify the required parameter 'streamFileName' is set
            if (streamFileName == null)
                throw new ApiException ("Missing required parameter 'streamFileName' when calling AudioServiceApi->GetAudioByIdByStreamfilename");
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException ("Missing required parameter 'id' when calling AudioServiceApi->GetAudioByIdByStreamfilename");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException ("Missing required parameter 'container' when calling AudioServiceApi->GetAudioByIdByStreamfilename");

            // The placeholders {Id} and {StreamFileName} must match the names given to the
            // UrlSegment parameters below exactly. A placeholder left unfilled stays in the path
            // as literal text.
            var request = new RestRequest("/Audio/{Id}/{StreamFileName}", Method.Get);

            // The file name fills the last path segment. The container is still sent separately as
            // a query parameter, so the name's extension and the Container value can differ.
            if (streamFileName != null) request.AddParameter("StreamFileName", ApiClient.ParameterToString(streamFileName), ParameterType.UrlSegment); // path parameter
            // The id is placed in the path, not the query. RestSharp encodes segment values, so
            // characters such as a slash do not split the path.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // Optional values are added only when non-null, so leaving one out lets the server
            // apply its own default instead of receiving an empty value.
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
            // This method requires a container even though its route carries no container
            // placeholder, so the value only ever reaches the server as a query parameter here.
            if (container != null) request.AddQueryParameter("Container", ApiClient.ParameterToString(container)); // query parameter
            if (audioCodec != null) request.AddQueryParameter("AudioCodec", ApiClient.ParameterToString(audioCodec)); // query parameter
            // Nullable booleans and numbers go through ParameterToString, so the text format of
            // true, false and numbers is decided there for every query value.
            if (enableAutoStreamCopy != null) request.AddQueryParameter("EnableAutoStreamCopy", ApiClient.ParameterToString(enableAutoStreamCopy)); // query parameter
            if (audioSampleRate != null) request.AddQueryParameter("AudioSampleRate", ApiClient.ParameterToString(audioSampleRate)); // query parameter
            if (audioBitRate != null) request.AddQueryParameter("AudioBitRate", ApiClient.ParameterToString(audioBitRate)); // query parameter
            if (audioChannels != null) request.AddQueryParameter("AudioChannels", ApiClient.ParameterToString(audioChannels)); // query parameter
            if (maxAudioChannels != null) request.AddQueryParameter("MaxAudioChannels", ApiClient.ParameterToString(maxAudioChannels)); // query parameter
            // The C# parameter is named _static because static is a keyword. On the wire it is
            // sent as Static.
            if (_static != null) request.AddQueryParameter("Static", ApiClient.ParameterToString(_static)); // query parameter
            if (copyTimestamps != null) request.AddQueryParameter("CopyTimestamps", ApiClient.ParameterToString(copyTimestamps)); // query parameter
            // The offset is sent as a long. No range check is made here, so negative values or
            // values past the end of the item reach the server unchanged.
            if (startTimeTicks != null) request.AddQueryParameter("StartTimeTicks", ApiClient.ParameterToString(startTimeTicks)); // query parameter
            if (width != null) request.AddQueryParameter("Width", ApiClient.ParameterToString(width)); // query parameter
            if (height != null) request.AddQueryParameter("Height", ApiClient.ParameterToString(height)); // query parameter
            if (maxWidth != null) request.AddQueryParameter("MaxWidth", ApiClient.ParameterToString(maxWidth)); // query parameter
            if (maxHeight != null) request.AddQueryParameter("MaxHeight", ApiClient.ParameterToString(maxHeight)); // query parameter
            if (videoBitRate != null) request.AddQueryParameter("VideoBitRate", ApiClient.ParameterToString(videoBitRate)); // query parameter
            if (subtitleStreamIndex != null) request.AddQueryParameter("SubtitleStreamIndex", ApiClient.ParameterToString(subtitleStreamIndex)); // query parameter
            // SubtitleDeliveryMethod is a non-nullable enum, so this parameter has no null check
            // and is sent on every call. When the caller passes nothing meaningful, the enum's
            // default value is sent.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            
           // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
    
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="deviceProfileId">Optional. The dlna device profile id to utilize.</param>
        /// <param name="id">Audio Id</param>
        /// <param name="deviceId">Optional. The dlna device id to utilize.</param>
        /// <param name="container">The audio container.</param>
        /// <param name="audioCodec">Optional. The audio codec to transcode to.</param>
        /// <param name="enableAutoStreamCopy">Optional. Whether or not to allow automatically stream copy if requested values match the original source.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100</param>
        /// <param name="audioBitRate">Optional. Specify a specifc desired bitrate, e.g. 128000</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to output. e.g. 2</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to output, if the source has more.</param>
        /// <param name="_static">Optional. If true, the original file will be streamed statically without any encoding. Use either no url extension or the original file extension. false by default.</param>
        /// <param name="copyTimestamps">Whether or not to copy original input timestamps to transcoding output.</param>
        /// <param name="startTimeTicks">Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a specifc desired video bitrate, e.g. 1500000</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the desired subtitle stream.</param>
        /// <param name="subtitleMethod">Optional. The subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. Specify a maximum video bit depth value between 8 and 10</param>
        /// <param name="videoCodec">Optional. The video codec to transcode to.</param>
        /// <param name="audioStreamIndex">Optional. The index of the desired audio stream.</param>
        /// <param name="videoStreamIndex">Optional. The index of the desired video stream.</param>
        /// <returns>Task of RestResponse</returns>
        public async Task<RestResponse<object>> GetAudioByIdStream (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException ("Missing required parameter 'id' when calling AudioServiceApi->GetAudioByIdStream");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException ("Missing required parameter 'container' when calling AudioServiceApi->GetAudioByIdStream");

            // The fixed literal "stream" ends the path, and the container travels only in the
            // query. That is what sets this route apart from the by-container variant.
            var request = new RestRequest("/Audio/{Id}/stream", Method.Get);

            // Only the id is a path segment on this route, so an id containing reserved characters
            // relies on segment encoding to stay in one path segment.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
            // The container is required above and sent here as a query value, since the route has
            // no place for it in the path.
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
            // As on every route, the subtitle method is sent unconditionally because its type
            // cannot be null.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            
           // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
    
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="deviceProfileId">Optional. The dlna device profile id to utilize.</param>
        /// <param name="id">Audio Id</param>
        /// <param name="deviceId">Optional. The dlna device id to utilize.</param>
        /// <param name="container">The audio container.</param>
        /// <param name="audioCodec">Optional. The audio codec to transcode to.</param>
        /// <param name="enableAutoStreamCopy">Optional. Whether or not to allow automatically stream copy if requested values match the original source.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100</param>
        /// <param name="audioBitRate">Optional. Specify a specifc desired bitrate, e.g. 128000</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to output. e.g. 2</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to output, if the source has more.</param>
        /// <param name="_static">Optional. If true, the original file will be streamed statically without any encoding. Use either no url extension or the original file extension. false by default.</param>
        /// <param name="copyTimestamps">Whether or not to copy original input timestamps to transcoding output.</param>
        /// <param name="startTimeTicks">Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a specifc desired video bitrate, e.g. 1500000</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the desired subtitle stream.</param>
        /// <param name="subtitleMethod">Optional. The subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. Specify a maximum video bit depth value between 8 and 10</param>
        /// <param name="videoCodec">Optional. The video codec to transcode to.</param>
        /// <param name="audioStreamIndex">Optional. The index of the desired audio stream.</param>
        /// <param name="videoStreamIndex">Optional. The index of the desired video stream.</param>
        /// <returns>Task of RestResponse</returns>
        public async Task<RestResponse<object>> GetAudioByIdStreamByContainer (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException ("Missing required parameter 'id' when calling AudioServiceApi->GetAudioByIdStreamByContainer");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException ("Missing required parameter 'container' when calling AudioServiceApi->GetAudioByIdStreamByContainer");

            // The container becomes the path extension after "stream.". For example, an id of 123
            // and a container of mp3 give /Audio/123/stream.mp3.
            var request = new RestRequest("/Audio/{Id}/stream.{Container}", Method.Get);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // On this route the container is a path segment and is not repeated as a Container
            // query parameter, unlike the other two route shapes.
            if (container != null) request.AddParameter("Container", ApiClient.ParameterToString(container), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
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
            // The subtitle method is always included, even for audio-only requests, because the
            // enum parameter has no null form.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            
           // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
    
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="deviceProfileId">Optional. The dlna device profile id to utilize.</param>
        /// <param name="id">Audio Id</param>
        /// <param name="deviceId">Optional. The dlna device id to utilize.</param>
        /// <param name="container">The audio container.</param>
        /// <param name="audioCodec">Optional. The audio codec to transcode to.</param>
        /// <param name="enableAutoStreamCopy">Optional. Whether or not to allow automatically stream copy if requested values match the original source.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100</param>
        /// <param name="audioBitRate">Optional. Specify a specifc desired bitrate, e.g. 128000</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to output. e.g. 2</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to output, if the source has more.</param>
        /// <param name="_static">Optional. If true, the original file will be streamed statically without any encoding. Use either no url extension or the original file extension. false by default.</param>
        /// <param name="copyTimestamps">Whether or not to copy original input timestamps to transcoding output.</param>
        /// <param name="startTimeTicks">Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a specifc desired video bitrate, e.g. 1500000</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the desired subtitle stream.</param>
        /// <param name="subtitleMethod">Optional. The subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. Specify a maximum video bit depth value between 8 and 10</param>
        /// <param name="videoCodec">Optional. The video codec to transcode to.</param>
        /// <param name="audioStreamIndex">Optional. The index of the desired audio stream.</param>
        /// <param name="videoStreamIndex">Optional. The index of the desired video stream.</param>
        /// <returns>Task of RestResponse</returns>
        public async Task<RestResponse<object>> HeadAudioByIdByStreamfilename (string deviceProfileId, string streamFileName, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
        {
            // verify the required parameter 'streamFileName' is set
            if (streamFileName == null)
                throw new ApiException ("Missing required parameter 'streamFileName' when calling AudioServiceApi->HeadAudioByIdByStreamfilename");
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException ("Missing required parameter 'id' when calling AudioServiceApi->HeadAudioByIdByStreamfilename");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException ("Missing required parameter 'container' when calling AudioServiceApi->HeadAudioByIdByStreamfilename");

            // This has the same path and parameters as the GET by-file-name method but uses HEAD,
            // so the server returns only headers and the response carries no body to deserialize.
            var request = new RestRequest("/Audio/{Id}/{StreamFileName}", Method.Head);

            // The file-name segment must be filled exactly as in the GET variant for both requests
            // to address the same resource.
            if (streamFileName != null) request.AddParameter("StreamFileName", ApiClient.ParameterToString(streamFileName), ParameterType.UrlSegment); // path parameter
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
            // The subtitle method is sent on HEAD as well, keeping the query identical to the
            // matching GET so that the headers describe the same output.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            
           // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
    
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="deviceProfileId">Optional. The dlna device profile id to utilize.</param>
        /// <param name="id">Audio Id</param>
        /// <param name="deviceId">Optional. The dlna device id to utilize.</param>
        /// <param name="container">The audio container.</param>
        /// <param name="audioCodec">Optional. The audio codec to transcode to.</param>
        /// <param name="enableAutoStreamCopy">Optional. Whether or not to allow automatically stream copy if requested values match the original source.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100</param>
        /// <param name="audioBitRate">Optional. Specify a specifc desired bitrate, e.g. 128000</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to output. e.g. 2</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to output, if the source has more.</param>
        /// <param name="_static">Optional. If true, the original file will be streamed statically without any encoding. Use either no url extension or the original file extension. false by default.</param>
        /// <param name="copyTimestamps">Whether or not to copy original input timestamps to transcoding output.</param>
        /// <param name="startTimeTicks">Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a specifc desired video bitrate, e.g. 1500000</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the desired subtitle stream.</param>
        /// <param name="subtitleMethod">Optional. The subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. Specify a maximum video bit depth value between 8 and 10</param>
        /// <param name="videoCodec">Optional. The video codec to transcode to.</param>
        /// <param name="audioStreamIndex">Optional. The index of the desired audio stream.</param>
        /// <param name="videoStreamIndex">Optional. The index of the desired video stream.</param>
        /// <returns>Task of RestResponse</returns>
        public async Task<RestResponse<object>> HeadAudioByIdStream (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException ("Missing required parameter 'id' when calling AudioServiceApi->HeadAudioByIdStream");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException ("Missing required parameter 'container' when calling AudioServiceApi->HeadAudioByIdStream");

            // This is the HEAD form of the plain stream route. Any parameter that differs from a
            // later GET may describe a different transcoded output.
            var request = new RestRequest("/Audio/{Id}/stream", Method.Head);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
            // The container is required and sent as a query value, mirroring the GET stream
            // method.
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
            // The subtitle method is always sent, since the enum type has no null value.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            
           // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
    
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="deviceProfileId">Optional. The dlna device profile id to utilize.</param>
        /// <param name="id">Audio Id</param>
        /// <param name="deviceId">Optional. The dlna device id to utilize.</param>
        /// <param name="container">The audio container.</param>
        /// <param name="audioCodec">Optional. The audio codec to transcode to.</param>
        /// <param name="enableAutoStreamCopy">Optional. Whether or not to allow automatically stream copy if requested values match the original source.</param>
        /// <param name="audioSampleRate">Optional. Specify a specific audio sample rate, e.g. 44100</param>
        /// <param name="audioBitRate">Optional. Specify a specifc desired bitrate, e.g. 128000</param>
        /// <param name="audioChannels">Optional. Specify a specific number of audio channels to output. e.g. 2</param>
        /// <param name="maxAudioChannels">Optional. Specify a maximum number of audio channels to output, if the source has more.</param>
        /// <param name="_static">Optional. If true, the original file will be streamed statically without any encoding. Use either no url extension or the original file extension. false by default.</param>
        /// <param name="copyTimestamps">Whether or not to copy original input timestamps to transcoding output.</param>
        /// <param name="startTimeTicks">Specify a starting offset, in ticks. 1 tick &#x3D; 10000 ms</param>
        /// <param name="width">Optional. The fixed horizontal resolution of the encoded video.</param>
        /// <param name="height">Optional. The fixed vertical resolution of the encoded video.</param>
        /// <param name="maxWidth">Optional. The maximum horizontal resolution of the encoded video.</param>
        /// <param name="maxHeight">Optional. The maximum vertical resolution of the encoded video.</param>
        /// <param name="videoBitRate">Optional. Specify a specifc desired video bitrate, e.g. 1500000</param>
        /// <param name="subtitleStreamIndex">Optional. The index of the desired subtitle stream.</param>
        /// <param name="subtitleMethod">Optional. The subtitle delivery method.</param>
        /// <param name="maxVideoBitDepth">Optional. Specify a maximum video bit depth value between 8 and 10</param>
        /// <param name="videoCodec">Optional. The video codec to transcode to.</param>
        /// <param name="audioStreamIndex">Optional. The index of the desired audio stream.</param>
        /// <param name="videoStreamIndex">Optional. The index of the desired video stream.</param>
        /// <returns>Task of RestResponse</returns>
        public async Task<RestResponse<object>> HeadAudioByIdStreamByContainer (string deviceProfileId, string id, string deviceId, string container, string audioCodec, bool? enableAutoStreamCopy, int? audioSampleRate, int? audioBitRate, int? audioChannels, int? maxAudioChannels, bool? _static, bool? copyTimestamps, long? startTimeTicks, int? width, int? height, int? maxWidth, int? maxHeight, int? videoBitRate, int? subtitleStreamIndex, SubtitleDeliveryMethod subtitleMethod, int? maxVideoBitDepth, string videoCodec, int? audioStreamIndex, int? videoStreamIndex)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException ("Missing required parameter 'id' when calling AudioServiceApi->HeadAudioByIdStreamByContainer");
            // verify the required parameter 'container' is set
            if (container == null)
                throw new ApiException ("Missing required parameter 'container' when calling AudioServiceApi->HeadAudioByIdStreamByContainer");

            // This is the HEAD form of the container-extension route. With id 123 and container
            // aac, the request is HEAD /Audio/123/stream.aac.
            var request = new RestRequest("/Audio/{Id}/stream.{Container}", Method.Head);

            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // The container fills the extension in the path and is intentionally not added as a
            // query parameter here.
            if (container != null) request.AddParameter("Container", ApiClient.ParameterToString(container), ParameterType.UrlSegment); // path parameter
            if (deviceProfileId != null) request.AddQueryParameter("DeviceProfileId", ApiClient.ParameterToString(deviceProfileId)); // query parameter
            if (deviceId != null) request.AddQueryParameter("DeviceId", ApiClient.ParameterToString(deviceId)); // query parameter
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
            // The subtitle method is sent on every call because its parameter type is a
            // non-nullable enum.
            request.AddQueryParameter("SubtitleMethod", ApiClient.ParameterToString(subtitleMethod)); // query parameter
            if (maxVideoBitDepth != null) request.AddQueryParameter("MaxVideoBitDepth", ApiClient.ParameterToString(maxVideoBitDepth)); // query parameter
            if (videoCodec != null) request.AddQueryParameter("VideoCodec", ApiClient.ParameterToString(videoCodec)); // query parameter
            if (audioStreamIndex != null) request.AddQueryParameter("AudioStreamIndex", ApiClient.ParameterToString(audioStreamIndex)); // query parameter
            if (videoStreamIndex != null) request.AddQueryParameter("VideoStreamIndex", ApiClient.ParameterToString(videoStreamIndex)); // query parameter

            
           // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
    
    }
}
