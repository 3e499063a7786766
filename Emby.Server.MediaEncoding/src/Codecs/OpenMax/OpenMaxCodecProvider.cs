/*
 * Offers OpenMax video codecs on Linux only. IsApplicable checks the operating system, and
 * GetCodecList keeps those of the three fixed candidates from GetAllCodecs whose FrameworkCodec
 * name appears in the ffmpeg capabilities. Decoders are matched against the reported video
 * decoders and encoders against the reported video encoders, so all decoders come before the
 * encoder in the result. The work is synchronous, and the task is returned already completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Codecs.OpenMax
{
    public class OpenMaxCodecProvider : ICodecProvider
    {
        private readonly ILogger logger;
        private readonly IEnvironmentInfo environmentInfo;
        private readonly IFfmpegManager ffmpegManager;

        public OpenMaxCodecProvider(ILogManager logManager, IEnvironmentInfo environmentInfo, IFfmpegManager ffmpegManager)
        {
            logger = logManager.GetLogger("OpenMaxCodecProvider");
            this.environmentInfo = environmentInfo;
            this.ffmpegManager = ffmpegManager;
        }

        public bool IsApplicable()
        {
            switch (environmentInfo.OperatingSystem)
            {
                case MediaBrowser.Model.System.OperatingSystem.Linux:
                    return true;

                default:
                    return false;
            }
        }

        public Task<List<ICodecBase>> GetCodecList()
        {
            logger.Debug("Start GetCodecList()");

            IList<CodecBase> codecs = GetAllCodecs();

            List<ICodecBase> res = new List<ICodecBase>();

            var capabilities = ffmpegManager.FfmpegCapabilities;

            // A codec is kept only when its exact FrameworkCodec key is present. For example, if
            // h264_mmal and h264_omx are reported but mpeg2_mmal is not, the result holds the
            // H.264 decoder followed by the H.264 encoder.
            foreach (var i in codecs.Where(e => e.Direction == CodecDirections.Decoder))
                if (capabilities.VideoDecoders.ContainsKey(i.FrameworkCodec))
                    res.Add(i);

            foreach (var i in codecs.Where(e => e.Direction == CodecDirections.Encoder))
                if (capabilities.VideoEncoders.ContainsKey(i.FrameworkCodec))
                    res.Add(i);

            logger.Debug("End GetCodecList()");
            return Task.FromResult(res);
        }

        /// <summary>
        /// New instances are built on each call, so callers never share codec objects between
        /// calls.
        /// </summary>
        private IList<CodecBase> GetAllCodecs()
        {
            return new List<CodecBase>
            {
                new VideoDecoderH264OpenMax(),
                new VideoDecoderMP2OpenMax(),
                new VideoEncoderH264OpenMax()
            };
        }
    }
}
