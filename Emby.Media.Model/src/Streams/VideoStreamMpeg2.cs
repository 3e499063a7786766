/*
 * MPEG-2 video stream that presents the inherited Profile and Level strings as MPEG-2 enums. Reads
 * parse the strings and writes store the enum's string value, so both views stay in step.
 */
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Model.Streams {
    public class VideoStreamMpeg2 : VideoStream
    {
        public VideoStreamMpeg2() {
            VideoCodec = VideoMediaTypes.mpeg2video;
        }

        public VideoStreamMpeg2(MediaStream originalStream) : base(originalStream) {
            VideoCodec = VideoMediaTypes.mpeg2video;
        }

        /// <summary>
        /// This copy constructor does not set VideoCodec itself and keeps whatever the base copy
        /// constructor leaves.
        /// </summary>
        public VideoStreamMpeg2(VideoStream source) : base(source) {}

        public Mpeg2Profiles? Mpeg2Profile {
            // Parsed from the Profile string on every read, so the result follows any later change
            // to Profile.
            get => Profile.EnumFromStringOrAlias<Mpeg2Profiles>();
            // Setting null clears Profile to null.
            set => Profile = value?.GetValue();
        }
        public Mpeg2Levels? Mpeg2Level {
            get => Level.EnumFromStringOrAlias<Mpeg2Levels>();
            // Setting null clears Level to null.
            set => Level = value?.GetValue();
        }
        
        protected override StreamBase CloneCore() {
            return new VideoStreamMpeg2(this);
        }
    }
}
