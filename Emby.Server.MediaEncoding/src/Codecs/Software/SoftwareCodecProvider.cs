/*
 * Offers the built-in software video codecs to the server, keeping only those the installed ffmpeg
 * reports. GetCodecList logs every candidate, builds fresh codec instances, then keeps decoders
 * found in ffmpeg's decoder table and encoders found in its encoder table, matched by
 * FrameworkCodec. IsApplicable returns true with no condition, so this provider is offered in
 * every environment. The result comes back as an already completed Task and no asynchronous work
 * takes place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common;
using Emby.Server.MediaEncoding.Codecs.Software;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Codecs.Software
{
    public class SoftwareCodecProvider : ICodecProvider
    {
        private readonly ILogger logger;
        private readonly IFfmpegManager ffmpegManager;

        public SoftwareCodecProvider(ILogManager logManager,
            IFfmpegManager ffmpegManager)
        {
            logger = logManager.GetLogger("SoftwareCodecProvider");
            this.ffmpegManager = ffmpegManager;
        }

        /// <inheritdoc />
        public bool IsApplicable()
        {
            // No OS or hardware check is made, so the software codecs are candidates everywhere.
            return true;
        }

        /// <inheritdoc />
        public Task<List<ICodecBase>> GetCodecList()
        {
            logger.Debug("Start GetCodecList()");
            // One Info line per candidate is written before filtering, so the log shows codecs
            // that ffmpeg turns out not to have.
            PrintList();
            var codecs = GetAllSoftwareCodecs();
            var retval = new List<ICodecBase>();
            var capabilities = ffmpegManager.FfmpegCapabilities;

            // Decoders are added before encoders, and within each group the order of
            // GetAllSoftwareCodecs is kept.
            foreach (var decoder in codecs.Where(e => e.Direction == CodecDirections.Decoder))
            {
                // The FrameworkCodec string is the lookup key; a codec missing from the
                // capabilities table is dropped without any log entry.
                if (capabilities.VideoDecoders.ContainsKey(decoder.FrameworkCodec))
                {
                    retval.Add(decoder);
                }
            }

            foreach (var encoder in codecs.Where(e => e.Direction == CodecDirections.Encoder))
            {
                if (capabilities.VideoEncoders.ContainsKey(encoder.FrameworkCodec))
                {
                    retval.Add(encoder);
                }
            }

            logger.Debug("End GetCodecList()");
            // Task.FromResult wraps the finished list, so all of the work above runs synchronously
            // on the caller's thread.
            return Task.FromResult(retval);
        }

        /// <summary>
        /// Get list from Server.
        /// </summary>
        /// <returns>Array of <see cref="CodecBase"/>.</returns>
        public IList<CodecBase> GetAllSoftwareCodecs()
        {
            // Each call creates new instances, so GetCodecList and PrintList never share codec
            // objects.
            return new List<CodecBase>()
            {
                new VideoEncoderH264LibX(),
                new VideoEncoderH265LibX(),
                new VideoEncoderMP4Ffmpeg(),
                new VideoEncoderMP4MsMpeg4(),
                new VideoEncoderVp8LibVpx(), 
            };
        }

        private void PrintList()
        {
            // The foreach casts each element to VideoCodecBase, so an entry that does not derive
            // from it would throw InvalidCastException here.
            foreach (VideoCodecBase software in GetAllSoftwareCodecs())
            {
                logger.Info("{0}, {1}, {2}, {3}",
                    software.VideoMediaType,
                    software.FrameworkCodec,
                    software.Name,
                    software.Id);
            }
        }
    }
}
