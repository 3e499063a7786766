/*
 * H.264 video stream that presents the inherited Profile and Level strings as AVC enums. The typed
 * properties read and write those strings directly, so the string and enum views never diverge.
 */
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Model.Streams {
    public class VideoStreamH264 : VideoStream
    {
        public VideoStreamH264() {
            VideoCodec = VideoMediaTypes.h264;
        }

        public VideoStreamH264(MediaStream originalStream) : base(originalStream) {
            VideoCodec = VideoMediaTypes.h264;
        }

        /// <summary>
        /// This copy constructor does not set VideoCodec itself and keeps whatever the base copy
        /// constructor leaves.
        /// </summary>
        public VideoStreamH264(VideoStream source) : base(source) {}

        public AvcProfiles? H264Profile {
            // Parsed from the Profile string on every read, so the result follows any later change
            // to Profile.
            get => Profile.EnumFromStringOrAlias<AvcProfiles>();
            // Setting null clears Profile to null.
            set => Profile = value?.GetValue();
        }
        public AvcLevels? H264Level {
            get => Level.EnumFromStringOrAlias<AvcLevels>();
            // Setting null clears Level to null.
            set => Level = value?.GetValue();
        }
        
        protected override StreamBase CloneCore() {
            return new VideoStreamH264(this);
        }
    }
}
