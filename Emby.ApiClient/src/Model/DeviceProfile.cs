using System.Collections.Generic;

namespace Emby.ApiClient.Model
{
    /// <summary>
    /// Tells the server what a player plays directly and how to transcode the rest.
    /// </summary>
    public class DeviceProfile
    {
        public long? MaxStreamingBitrate { get; set; }

        public int? MusicStreamingTranscodingBitrate { get; set; }

        public List<DirectPlayProfile> DirectPlayProfiles { get; set; }

        public List<TranscodingProfile> TranscodingProfiles { get; set; }

        public List<ContainerProfile> ContainerProfiles { get; set; }

        public List<CodecProfile> CodecProfiles { get; set; }

        public List<SubtitleProfile> SubtitleProfiles { get; set; }

        public List<ResponseProfile> ResponseProfiles { get; set; }
    }
}
