/*
 * Builds a diagnostic snapshot of the media encoding setup: application version and update level,
 * system id, environment, ffmpeg capabilities, encoding options, per-provider detection output,
 * and the detected video decoders and encoders. Create fills the simple properties first, then
 * fills each collection inside its own try block. If one collection fails, that property stays
 * null and the error is logged under a label naming it, while the other collections are still
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Common;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using MediaBrowser.Model.Updates;

namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    public sealed class CodecDiagnostics
    {
        public string ApplicationVersion { get; set; }

        public PackageVersionClass VersionType { get; set; }

        /// <summary>
        /// Filled from the host's SystemId.
        /// </summary>
        public string ReleaseCode { get; set; }

        public IEnvironmentInfo Environment { get; set; }

        public Dictionary<string, VideoDecoderBase> VideoDecoders { get; set; }

        public Dictionary<string, VideoEncoderBase> VideoEncoders { get; set; }

        public EncodingOptions EncodingOptions { get; set; }

        /// <summary>
        /// Keyed by provider name; a provider with no detection output appears under its type name
        /// with a null value.
        /// </summary>
        public Dictionary<string, CodecDetectionOutput> DetectionOutputs { get; set; }

        public FfmpegCapabilities FfmpegCapabilities { get; set; }

        public static CodecDiagnostics Create(
            IApplicationHost appHost,
            IEnvironmentInfo environmentInfo,
            FfmpegCapabilities ffmpegCapabilities,
            IList<ICodecProvider> codecProviders,
            ICodecManager codecManager,
            EncodingOptions encodingOptions,
            ILogger logger
        )
        {
            var ret = new CodecDiagnostics
            {
                ApplicationVersion = appHost.ApplicationVersion.ToString(),
                VersionType = appHost.SystemUpdateLevel,
                ReleaseCode = appHost.SystemId,
                Environment = environmentInfo,
                FfmpegCapabilities = ffmpegCapabilities,
                EncodingOptions = encodingOptions
            };

            try
            {
                // The key falls back to the provider's type name when DetectionOutput or its
                // provider name is null. Two providers with the same key make ToDictionary throw,
                // which leaves the whole dictionary null.
                ret.DetectionOutputs = codecProviders
                    .OfType<IHasDetectionOutput>()
                    .ToDictionary(
                        e => e.DetectionOutput?.CodecProviderName ?? e.GetType().Name,
                        p => p.DetectionOutput
                    );
            }
            catch (Exception ex)
            {
                logger.ErrorException(nameof(CodecDiagnostics) + "." + nameof(Create) + ".DetectionOutputs", ex);
            }

            try
            {
                // Keys are prefixed with a 1-based position, so codecs sharing a name don't
                // collide. Numbering counts only decoders, after the OfType filter. For example,
                // decoders "A" and "A" become "1: A" and "2: A".
                ret.VideoDecoders = codecManager
                    .GetVideoCodecs()
                    .OfType<VideoDecoderBase>()
                    .Select(
                        (codec, index) => new
                        {
                            codec, name = string.Format(
                                CultureInfo.InvariantCulture,
                                "{0:D}: {1}",
                                index + 1,
                                codec.Name
                            )
                        }
                    )
                    .ToDictionary(key => key.name, item => item.codec);
            }
            catch (Exception ex)
            {
                logger.ErrorException(nameof(CodecDiagnostics) + "." + nameof(Create) + ".VideoDecoders", ex);
            }

            try
            {
                // Same scheme as the decoders, but numbered separately, so the first encoder is
                // also "1: …".
                ret.VideoEncoders = codecManager
                    .GetVideoCodecs()
                    .OfType<VideoEncoderBase>()
                    .Select(
                        (codec, index) => new
                        {
                            codec,
                            name = string.Format(
                                CultureInfo.InvariantCulture,
                                "{0:D}: {1}",
                                index + 1,
                                codec.Name
                            )
                        }
                    )
                    .ToDictionary(key => key.name, item => item.codec);
            }
            catch (Exception ex)
            {
                logger.ErrorException(nameof(CodecDiagnostics) + "." + nameof(Create) + ".VideoEncoders", ex);
            }


            return ret;
        }
    }
}
