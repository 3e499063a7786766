/*
 * Offers software video encoders on every platform, filtered against the encoders the detected
 * ffmpeg build reports. Each GetCodecList call first logs every candidate at Info level and then
 * filters. Decoders and encoders are checked against separate ffmpeg maps by FrameworkCodec, and
 * the list comes back as a completed task with no asynchronous work.
 */
using MediaBrowser.Model.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.Server.MediaEncoding.Codecs.Common;
using Emby.Server.MediaEncoding.Codecs.Common.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Codecs.Software
{
    public class SoftwareCodecInfoProvider : ICodecInfoProvider
    {
        private readonly ILogger logger;

        public SoftwareCodecInfoProvider(ILogManager logManager)
        {
            logger = logManager.GetLogger("SoftwareCodecInfoProvider");
        }


        public bool IsApplicable(ICodecSystemCapabilities codecSystemCapabilities,
            IEnvironmentInfo environmentInfo)
        {
            // Applies whatever the operating system or capabilities are, so this provider is
            // always offered.
            return true;
        }

        public Task<List<CodecBase>> GetCodecList(ICodecSystemCapabilities codecSystemCapabilities)
        {
            logger.Debug("Start GetCodecList()");
            PrintList();
            var allCodecList = GetAllSoftwareCodecs();
            var codecList = new List<CodecBase>();
            var caps = codecSystemCapabilities.FfmpegCapabilities;

            // The candidate list holds only encoders, so this loop adds nothing unless a decoder
            // is put into GetAllSoftwareCodecs.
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
        /// Public and rebuilt on each call, so PrintList and GetCodecList each work on their own
        /// instances.
        /// </summary>
        public IList<CodecBase> GetAllSoftwareCodecs()
        {
            return new List<CodecBase>
            {
                new VideoEncoderH264LibX(),
                new VideoEncoderMP4Ffmpeg(),
                new VideoEncoderMP4MsMpeg4(),
                new VideoEncoderVp8LibVpx(),
            };
        }


        private void PrintList()
        {
            // The foreach casts each entry to VideoCodecBase, so every entry in
            // GetAllSoftwareCodecs must derive from it or this loop throws InvalidCastException.
            foreach (VideoCodecBase codec in GetAllSoftwareCodecs())
            {
                logger.Info("{0}, {1}, {2}, {3}", codec.VideoMediaType, codec.FrameworkCodec, codec.Name, codec.Id);
            }
        }
    }
}
