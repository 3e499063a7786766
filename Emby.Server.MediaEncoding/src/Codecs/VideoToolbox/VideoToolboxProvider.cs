/*
 * Offers the VideoToolbox hardware codecs, but only on macOS and only those the installed ffmpeg
 * lists. IsApplicable checks the reported OS. GetCodecList creates fresh instances of four
 * decoders and one encoder. It keeps decoders present in ffmpeg's decoder table and encoders
 * present in its encoder table, matched by FrameworkCodec, and returns them as a completed task
 * with decoders first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.Media.Model.Enums;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Codecs.VideoToolbox
{
    public class VideoToolboxProvider : ICodecProvider
    {
        private readonly ILogger logger;
        private readonly IEnvironmentInfo environmentInfo;
        private readonly IFfmpegManager ffmpegManager;

        public VideoToolboxProvider(ILogManager logManager,
            IEnvironmentInfo environmentInfo,
            IFfmpegManager ffmpegManager)
        {
            logger = logManager.GetLogger("VideoToolboxProvider");
            this.environmentInfo = environmentInfo;
            this.ffmpegManager = ffmpegManager;
        }

        /// <inheritdoc />
        public bool IsApplicable()
        {
            // OperatingSystem here is the MediaBrowser.Model.System enum, as this file has no
            // using for System.
            return environmentInfo.OperatingSystem == OperatingSystem.OSX;
        }

        /// <inheritdoc />
        public Task<List<ICodecBase>> GetCodecList()
        {
            logger.Debug("Start GetCodecList()");
            var codecs = GetAllCodecs();
            var capabilities = ffmpegManager.FfmpegCapabilities;
            var result = new List<ICodecBase>();

            // Both the direction test and the table lookup must pass, so h264_videotoolbox, used
            // by a decoder and an encoder, is checked against each table separately.
            result.AddRange(codecs.Where(c => c.Direction == CodecDirections.Decoder
                && capabilities.VideoDecoders.ContainsKey(c.FrameworkCodec)));

            result.AddRange(codecs.Where(c => c.Direction == CodecDirections.Encoder
                && capabilities.VideoEncoders.ContainsKey(c.FrameworkCodec)));

            logger.Debug("End GetCodecList()");
            return Task.FromResult(result);
        }

        private IList<CodecBase> GetAllCodecs()
        {
            return new List<CodecBase>()
            {
                new VideoDecoderH264VideoToolbox(),
                new VideoDecoderHevcVideoToolbox(),
                new VideoDecoderMpeg2VideoToolbox(),
                new VideoDecoderMpeg4VideoToolbox(),
                new VideoEncoderH264VideoToolbox(),
            };
        }
    }
}
