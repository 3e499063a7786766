/*
 * HEVC video stream that presents the inherited Profile and Level strings as HEVC enums. Reads
 * parse the strings and writes store the enum's string value, so both views stay in step.
 */
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Model.Streams {
    public class VideoStreamHevc : VideoStream
    {
        public VideoStreamHevc() {
            VideoCodec = VideoMediaTypes.hevc;
        }

        public VideoStreamHevc(MediaStream originalStream) : base(originalStream) {
            VideoCodec = VideoMediaTypes.hevc;
        }

        /// <summary>
        /// This copy constructor does not set VideoCodec itself and keeps whatever the base copy
        /// constructor leaves.
        /// </summary>
        public VideoStreamHevc(VideoStream source) : base(source) {}

        public HevcProfiles? HevcProfile
        {
            // Parsed from the Profile string on every read, so the result follows any later change
            // to Profile.
            get => Profile.EnumFromStringOrAlias<HevcProfiles>();
            // Setting null clears Profile to null.
            set => Profile = value?.GetValue();
        }

        public HevcLevels? HevcLevel
        {
            get => Level.EnumFromStringOrAlias<HevcLevels>();
            // Setting null clears Level to null.
            set => Level = value?.GetValue();
        }
        
        protected override StreamBase CloneCore() {
            return new VideoStreamHevc(this);
        }
    }
}
