/*
 * Gathers video codecs from codec providers once and filters them per request. Init asks each
 * applicable provider for its list and keeps only the video codecs. It then replaces the stored
 * list and marks initialization as complete. Both finder methods share one filter, which combines
 * media type, the caller's hardware flag with the licence check, and the enabled-only rule. Each
 * codec that passes is wrapped with a configuration that is enabled and uses the codec's default
 * priority.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Common.Security;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Codecs
{
    /// <summary>
    /// Collects the codecs of the applicable providers once ffmpeg's capabilities are known (the
    /// hardware detection task calls Init), and hands them out by media type, the highest default
    /// priority first. Hardware codecs are handed out only while the licence allows hardware
    /// acceleration.
    /// </summary>
    public sealed class CodecManager : ICodecManager
    {
        /// <summary>
        /// The licence feature of hardware accelerated transcoding.
        /// </summary>
        private const string HardwareAccelerationFeature = "hwtranscoding";

        private readonly ILogger logger;
        private readonly ISecurityManager securityManager;
        /// <summary>
        /// The list starts empty, so the finders return nothing until Init has run. Init replaces
        /// the list as a whole rather than changing it in place.
        /// </summary>
        private List<VideoCodecBase> videoCodecs = new List<VideoCodecBase>();

        public CodecManager(ILogManager logManager, ISecurityManager securityManager)
        {
            logger = logManager.GetLogger("CodecManager");
            this.securityManager = securityManager;
        }

        public bool IsInitializationCompleted { get; private set; }

        public VideoDecoderBase VideoDecoderStreamCopy { get; } = new VideoDecoderStreamCopy();

        public VideoEncoderBase VideoEncoderStreamCopy { get; } = new VideoEncoderStreamCopy();

        public async Task Init(IEnumerable<ICodecProvider> codecProviders)
        {
            var codecs = new List<VideoCodecBase>();
            // Providers that report themselves as not applicable are never asked for codecs.
            foreach (var provider in codecProviders)
            {
                if (!provider.IsApplicable())
                {
                    continue;
                }

                var list = await provider.GetCodecList().ConfigureAwait(false);
                // The logged count covers the provider's whole list, including entries that OfType
                // drops next.
                logger.Info("{0}: {1} codecs", provider.GetType().Name, list.Count);
                codecs.AddRange(list.OfType<VideoCodecBase>());
            }

            // The new list is assigned only after every provider is done, and the completion flag
            // is set after that.
            videoCodecs = codecs;
            IsInitializationCompleted = true;
        }

        /// <summary>
        /// Callers get a copy, so changes to it do not touch the stored list.
        /// </summary>
        public IList<VideoCodecBase> GetVideoCodecs() => videoCodecs.ToList();

        public Task<bool> AllowHardwareAcceleration(CancellationToken cancellationToken)
        {
            return securityManager.IsFeatureAllowed(HardwareAccelerationFeature, cancellationToken);
        }

        public IEnumerable<ConfiguredVideoEncoder> FindVideoEncoders(VideoMediaTypes mediaType, EncodingOptions encodingOptions, ValidationLog log, CodecParameterContext parameterContext, bool allowHardware, bool enabledOnly)
        {
            // This is an iterator, so nothing runs, not even the licence check, until it is
            // enumerated, and each enumeration runs the filter again.
            foreach (var codec in Find<VideoEncoderBase>(mediaType, allowHardware, enabledOnly, log))
            {
                // Each encoder gets its own encoder parameters, built from the caller's
                // parameterContext.
                yield return new ConfiguredVideoEncoder(codec, CreateConfiguration(codec))
                {
                    EncoderParameters = codec.CreateEncoderParameters(parameterContext),
                };
            }
        }

        public IEnumerable<ConfiguredVideoDecoder> FindVideoDecoders(VideoMediaTypes mediaType, EncodingOptions encodingOptions, ValidationLog log, bool allowHardware, bool enabledOnly)
        {
            // Here the filter runs at call time; only the wrapping into ConfiguredVideoDecoder is
            // deferred.
            return Find<VideoDecoderBase>(mediaType, allowHardware, enabledOnly, log)
                .Select(codec => new ConfiguredVideoDecoder(codec, CreateConfiguration(codec)));
        }

        private IEnumerable<T> Find<T>(VideoMediaTypes mediaType, bool allowHardware, bool enabledOnly, ValidationLog log)
            where T : VideoCodecBase
        {
            // Because of the short-circuit, the licence is checked only when the caller allows
            // hardware, and that check blocks until its result is known.
            allowHardware = allowHardware && AllowHardwareAcceleration(CancellationToken.None).GetAwaiter().GetResult();
            var found = videoCodecs.OfType<T>()
                .Where(c => c.VideoMediaType == mediaType)
                .Where(c => allowHardware || !c.IsHardwareCodec)
                .Where(c => !enabledOnly || c.IsEnabledByDefault || !c.IsHardwareCodec)
                .OrderByDescending(c => c.DefaultPriority)
                .ToList();
            log.AddDebug("Codecs for {0}: {1}", mediaType, found.Count);
            return found;
        }

        private static CodecConfiguration CreateConfiguration(VideoCodecBase codec)
        {
            // The configuration is always enabled and takes the codec's default priority.
            return new CodecConfiguration { CodecId = codec.Id, IsEnabled = true, Priority = codec.DefaultPriority };
        }
    }
}
