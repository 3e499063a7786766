/*
 * Offers a fixed set of OpenMax video decoders and an encoder on Linux, filtered by what the
 * detected ffmpeg build reports. IsApplicable looks only at the operating system. GetCodecList
 * builds the candidate list, keeps each decoder whose FrameworkCodec is a key in the ffmpeg video
 * decoder map and each encoder whose key is in the encoder map, and returns the result as an
 * already completed task.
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

namespace Emby.Server.MediaEncoding.Codecs.OpenMax
{
    public class OpenMaxCodecInfoProvider : ICodecInfoProvider
    {
        private readonly ILogger logger;


        public OpenMaxCodecInfoProvider(ILogManager logManager)
        {
            logger = logManager.GetLogger("OpenMaxCodecInfoProvider");
        }

        public bool IsApplicable(ICodecSystemCapabilities codecSystemCapabilities,
            IEnvironmentInfo environmentInfo)
        {
            // The capabilities argument is not consulted here, so on Linux without these codecs
            // the provider still applies and GetCodecList returns an empty list.
            return environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Linux;
        }


        public Task<List<CodecBase>> GetCodecList(ICodecSystemCapabilities codecSystemCapabilities)
        {
            logger.Debug("Start GetCodecList()");
            var allCodecList = GetAllCodecs();
            var codecList = new List<CodecBase>();
            var caps = codecSystemCapabilities.FfmpegCapabilities;

            // Decoders are added before encoders, so the result lists decoders first, each group
            // in candidate order.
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


        private IList<CodecBase> GetAllCodecs()
        {
            // New instances are built on every call, so callers never share codec objects between
            // calls.
            return new List<CodecBase>
            {
                new VideoDecoderH264OpenMax(),
                new VideoDecoderMP2OpenMax(),
                new VideoEncoderH264OpenMax(),
            };
        }
    }
}
