/*
 * Offers a single V4L2 H.264 encoder, but only on Linux and only when the static Enabled switch is
 * on. Because Enabled is static, it is shared by every instance and must be set before
 * IsApplicable is asked. GetCodecList keeps the encoder only if its FrameworkCodec is a key in
 * ffmpeg's video encoder map, so the result holds zero or one codec.
 */
using MediaBrowser.Model.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.Server.MediaEncoding.Codecs.Common;
using Emby.Server.MediaEncoding.Codecs.Common.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Codecs.V4L2
{
    public class V4L2CodecInfoProvider : ICodecInfoProvider
    {
        private readonly ILogger logger;


        /// <summary>
        /// Static, so it is process-wide, and it defaults to false, which keeps the provider off
        /// until something sets it.
        /// </summary>
        public static bool Enabled;

        public V4L2CodecInfoProvider(ILogManager logManager)
        {
            logger = logManager.GetLogger("V4L2CodecInfoProvider");
        }

        public bool IsApplicable(ICodecSystemCapabilities codecSystemCapabilities,
            IEnvironmentInfo environmentInfo)
        {
            // The OS check comes first, so setting Enabled has no effect outside Linux.
            if (environmentInfo.OperatingSystem != MediaBrowser.Model.System.OperatingSystem.Linux) return false;


            return Enabled;
        }

        public Task<List<CodecBase>> GetCodecList(ICodecSystemCapabilities codecSystemCapabilities)
        {
            logger.Debug("Start GetCodecList()");
            var allCodecList = GetAllCodecs();
            var codecList = new List<CodecBase>();
            var caps = codecSystemCapabilities.FfmpegCapabilities;

            // There are no decoders among the candidates, so only the encoder loop below can add
            // anything.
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

        public IList<CodecBase> GetAllCodecs()
        {
            return new List<CodecBase>
            {
                new VideoEncoderH264V4L2(),
            };
        }
    }
}
