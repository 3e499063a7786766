/*
 * Offers Apple VideoToolbox codecs on macOS: four decoders and one H.264 encoder, each kept only
 * if the detected ffmpeg build lists it. IsApplicable checks the operating system alone.
 * GetCodecList checks decoders against ffmpeg's video decoder map and the encoder against its
 * encoder map, keyed by FrameworkCodec, and returns the survivors in a completed task.
 */
using System;
using MediaBrowser.Model.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.Server.MediaEncoding.Codecs.Common;
using Emby.Server.MediaEncoding.Codecs.Common.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Unified.Ffmpeg.Capabilities;
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Codecs.VideoToolbox
{
    public class VideoToolboxInfoProvider : ICodecInfoProvider
    {
        private readonly ILogger logger;


        public VideoToolboxInfoProvider(ILogManager logManager)
        {
            logger = logManager.GetLogger("VideoToolboxInfoProvider");
        }

        public bool IsApplicable(ICodecSystemCapabilities codecSystemCapabilities,
            IEnvironmentInfo environmentInfo)
        {
            // Only OSX matches, so this provider never applies on Linux or Windows.
            return environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.OSX;
        }

        public Task<List<CodecBase>> GetCodecList(ICodecSystemCapabilities codecSystemCapabilities)
        {
            logger.Debug("Start GetCodecList()");
            var allCodecList = GetAllCodecs();
            var codecList = new List<CodecBase>();
            var caps = codecSystemCapabilities.FfmpegCapabilities;

            // Each decoder is kept on its own key, so a build lacking only the HEVC entry yields
            // three decoders plus the encoder, if present.
            foreach (var codec in allCodecList.Where(e => e.Direction == CodecDirections.Decoder))
            {
                if (caps.VideoDecoders.ContainsKey(codec.FrameworkCodec))
                {
                    codecList.Add(codec);
                }
            }

            foreach (var codec in allCodecList.Where(e => e.Direction == CodecDirections.Encoder))
            {
                if (caps.VideoEncoders.ContainsKey(codec.FrameworkCodec))
                {
                    codecList.Add(codec);
                }
            }

            logger.Debug("End GetCodecList()");
            return Task.FromResult(codecList);
        }

        /// <summary>
        /// Fresh instances on every call; the order here sets the order of decoders in the result.
        /// </summary>
        private IList<CodecBase> GetAllCodecs()
        {
            return new List<CodecBase>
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
