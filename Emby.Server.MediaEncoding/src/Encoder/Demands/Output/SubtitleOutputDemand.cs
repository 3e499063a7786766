/*
 * Describes the subtitle stream a transcode should produce: whether it is copied unchanged, its
 * media type, and an optional output frame size built from width and height.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Server.MediaEncoding.Encoder.Demands.Output
{
    public sealed class SubtitleOutputDemand
        : TranscodingDemandBase
    {
        public bool IsStreamCopy { get; set; }
        public SubtitleMediaTypes SubtitleMediaType { get; set; }
        public int? OutputWidth { get; set; }
        public int? OutputHeight { get; set; }
        public Resolution? OutputSize
        {
            get
            {
                // A comparison with a null int? is false, so a null width or height gives null, as
                // does 1920x0; only two positive values, such as 1920x1080, build a size.
                if (this.OutputWidth > 0 && this.OutputHeight > 0)
                    return new(this.OutputWidth.Value, this.OutputHeight.Value);
                return null;
            }
        }
    } // class SubtitleOutputDemand
} // namespace Emby.Server.MediaEncoding.Encoder.Demands.Output
